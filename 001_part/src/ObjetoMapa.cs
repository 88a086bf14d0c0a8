using UnityEngine;

public class ObjetoMapa
{
    public string Tipo;
    public bool Caminable;
    public int X, Y;
    public Texture2D Textura;
    public bool Activo;
    public int id_pet;
    public int level_pet;
    /// <summary>
    /// The empty object: position -1, -1 and type "Ninguno" mark that there is no real object here,
    /// and it is inactive.
    /// </summary>
    public ObjetoMapa() {
        id_pet = 0;
        X = -1;
        Y = -1;
        Tipo = "Ninguno";
        Textura = null;
        Activo = false;
    }

    public ObjetoMapa(int X, int Y, string Tipo, Texture2D Textura)
    {
        this.X = X;
        this.Y = Y;
        this.Tipo = Tipo;
        this.Textura = Textura;
        this.Activo = true;
    }
}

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

    /// <summary>
    /// Turns the "Character" toward (dx, dy), dy up on the screen, and starts a one-tile step there when
    /// that tile of the map shown is inside the map and walkable. Tile rows grow down the screen.
    /// </summary>
    public void moveChar(int dx, int dy)
    {
        GameObject personaje = GameObject.Find("Character");
        personaje.GetComponent<CharacterTexture>().DirectionTexture(dx, dy);
        Mapa mapa = AventuraManager.MiMapa;
        int x = X + dx, y = Y - dy;
        if (x >= 0 && y >= 0 && x < mapa.Ancho && y < mapa.Alto && mapa.Tiles[x, y].Caminable)
        {
            MovePerson paso = personaje.GetComponent<MovePerson>();
            paso.targetPosition = personaje.transform.position + new Vector3(dx, dy, 0f);
            paso.dirx = dx;
            paso.diry = dy;
            paso.Mueve = true;
        }
    }

    /// <summary>The step toward (dx, dy) has ended: the object stands on that tile.</summary>
    public void SetPosTiles(int dx, int dy)
    {
        X += dx;
        Y -= dy;
    }
}

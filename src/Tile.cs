/*
 * One map cell: ground texture id Tipo, decoration texture id (0 means none), the object on it by
 * TipoObjeto with its numeric detail, and whether it can be walked on. Both constructors start
 * with no object, "NO".
 */
using UnityEngine;

using System;
[Serializable]
public class Tile
{
   public int Tipo;
    public int TipoDecoracion;
    public string TipoObjeto;
    public int CaracteristicasObjeto;
    public bool Caminable;
    public int X, Y;
    public bool Activo;

    public Tile(int X, int Y)
    {
        this.X = X; this.Y = Y;
        TipoDecoracion = 0;
        TipoObjeto = "NO";
        CaracteristicasObjeto = 0;
        Activo = true;
    }
    public Tile(int X, int Y, int Tipo, bool Caminable,string TipoObjeto="NO",int CaracteristicasObjeto=0)
    {
        this.X = X; this.Y = Y;
        this.Tipo = Tipo;
        this.Caminable = Caminable;
        this.TipoObjeto = TipoObjeto;
        this.CaracteristicasObjeto = CaracteristicasObjeto;
        this.TipoDecoracion = 0;
        Activo = true;
    }
}

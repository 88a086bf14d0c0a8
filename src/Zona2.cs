using UnityEngine;

public partial class Zona2 : MonoBehaviour
{
    public static int ZonaId=0;
    public static int NumeroTiles = 50;
    public static int DesfaseMapa = 300;
    /// <summary>
    /// Array length is fixed from NumeroTiles at class load; later changes won't resize it.
    /// </summary>
    public static Texture2D[] Textures = new Texture2D[NumeroTiles];
    public static Mapa[] Maps = new Mapa[Mapas.MaximoNumeroMapas];

    /// <summary>
    /// The Textures made above stay: the zone table gives zone 2 the DesfaseMapa and NumeroTiles set here.
    /// </summary>
    public static void CargarMapas()
    {
        ZonesManager.CargarMapas(2, Maps, out DesfaseMapa, out NumeroTiles);
    }
}

/*
 * Holds zone 20's map state in static fields that CargarMapas sets through ZonesManager, which
 * returns the textures and writes the offset and tile count.
 */
using UnityEngine;

public partial class Zona20 : MonoBehaviour
{
    public static int ZonaId;
    public static int NumeroTiles;
    public static int DesfaseMapa;

    public static Texture2D[] Textures;
    public static Mapa[] Maps = new Mapa[Mapas.MaximoNumeroMapas];

    public static void CargarMapas()
    {
        // Set first, since the next call takes ZonaId as its first argument.
        ZonaId = 20;
        Textures = ZonesManager.CargarMapas(ZonaId, Maps, out DesfaseMapa, out NumeroTiles);
    }
}

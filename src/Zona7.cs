/*
 * Loads zone 7 map data into static fields by passing the preallocated Maps array to the shared
 * zone loader, which returns the textures, map offset and tile count.
 */
using UnityEngine;

public partial class Zona7 : MonoBehaviour {
	public static int ZonaId;
	public static int NumeroTiles;
	public static int DesfaseMapa;
	public static Texture2D[] Textures;
	public static Mapa[] Maps = new Mapa[Mapas.MaximoNumeroMapas];

	public static void CargarMapas()
	{
		ZonaId = 7;
		Textures = ZonesManager.CargarMapas(ZonaId, Maps, out DesfaseMapa, out NumeroTiles);
	}
}

/*
 * Loads zone 6's maps through ZonesManager into static fields shared by all callers.
 */
using UnityEngine;

public partial class Zona6 : MonoBehaviour
{
	// Fields
	public static Texture2D[] Textures;

	public static int NumeroTiles;

	public static int ZonaId;

	public static int DesfaseMapa;
	public static Mapa[] Maps = new Mapa[Mapas.MaximoNumeroMapas];

	public static void CargarMapas()
	{
		ZonaId = 6;
		// ZonaId is set first because it is passed in as the zone to load.
		Textures = ZonesManager.CargarMapas(ZonaId, Maps, out DesfaseMapa, out NumeroTiles);
	}
}

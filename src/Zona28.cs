/*
 * Holds zone 28's static map data; CargarMapas fills Maps and sets Textures, DesfaseMapa and
 * NumeroTiles through ZonesManager.
 */
using UnityEngine;

public partial class Zona28 : MonoBehaviour
{
	public static int ZonaId = 28;
	public static int NumeroTiles;
	public static int DesfaseMapa ;
	public static Texture2D[] Textures ;
	public static Mapa[] Maps = new Mapa[Mapas.MaximoNumeroMapas];

	public static void CargarMapas()
	{
		Textures = ZonesManager.CargarMapas(ZonaId, Maps, out DesfaseMapa, out NumeroTiles);
	}
}

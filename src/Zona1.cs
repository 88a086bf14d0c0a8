using UnityEngine;

public class Zona1 : MonoBehaviour
{
	// Id zona
	public static int ZonaId = 1;

	// Numero de tiles
	public static int NumeroTiles;

	// Desfase en el array de Tiles de los tiles del mapa
	public static int DesfaseMapa;

	// Arrays de los mapas que pertenecen a esta zona
	public static Mapa[] Maps = new Mapa[Mapas.MaximoNumeroMapas];

	// Texturas de la zona
	public static Texture2D[] Textures;

	public static void CargarMapas(){
		Textures = ZonesManager.CargarMapas(ZonaId, Maps, out DesfaseMapa, out NumeroTiles);
	}
}

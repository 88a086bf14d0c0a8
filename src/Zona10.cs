using UnityEngine;

public class Zona10 : MonoBehaviour
{
	// Id zona
	public static int ZonaId;

	// Numero de tiles
	public static int NumeroTiles;

	// Desfase en el array de Tiles de los tiles del mapa
	public static int DesfaseMapa;

	// Arrays de los mapas que pertenecen a esta zona
	public static Mapa[] Maps = new Mapa[Mapas.MaximoNumeroMapas];

	// Texturas de la zona
	public static Texture2D[] Textures;

	public static void CargarMapas(){
		ZonaId = 10;
		Textures = ZonesManager.CargarMapas(ZonaId, Maps, out DesfaseMapa, out NumeroTiles);
		LoadTextures();
	}

	/// <summary>
	/// Metodo que se encarga de cargar las texturas de Tiles de la zona
	/// </summary>
	public static void LoadTextures()
	{
		Debug.Log("LOAD TEXTURES" + NumeroTiles);
		// Textures is never allocated here, so it must be assigned before this call with length at
		// least NumeroTiles + 2. Slot 0 always holds the transparent base image.
		Textures[0] = Resources.Load("trns") as Texture2D;
		// With NumeroTiles = 3, this loads Tile_1..Tile_4 into slots 1..4. A missing resource
		// leaves that slot null.
		for(int i = 0;i <= NumeroTiles;i++){
			Textures[i+1] = Resources.Load("Tiles/TexturasTiles/" + ZonaId + "/Tile_" + (i+1)) as Texture2D;
		}
		
	}
}

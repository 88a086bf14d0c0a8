using UnityEngine;

/// <summary>
/// The adventure screen: the map shown and its zone.
/// </summary>
public class AventuraManager : MonoBehaviour
{
	/// <summary>The map shown.</summary>
	public static Mapa MiMapa;
	/// <summary>The player on the map; a map is entered at its first cell inside the border, (1, 1).</summary>
	public static ObjetoMapa PersonajePlayer = new ObjetoMapa(1, 1, "Personaje", null);
	/// <summary>The zone of the map entered last.</summary>
	public static int ZonaActual;
	/// <summary>The size in tiles of the window of the map shown on the screen.</summary>
	public static int DefaultVisibleAncho = 9;
	public static int DefaultVisibleAlto = 7;

	/// <summary>The adventure screen's zone picture, "Aventura/Zona": the texture of that name.</summary>
	public static void TexturaZonas(string nombre)
	{
		GameObject.Find("Aventura/Zona").renderer.material.mainTexture = (Texture2D)Resources.Load("Texturas/Zonas/" + nombre);
	}

	/// <summary>Whether the final enemy or item on that tile of that map has been used up (PlayerPrefs "TileActivo_map_x_y" is 1).</summary>
	public static bool TileActivo(int IdMapa, int x, int y)
	{
		return PlayerPrefs.GetInt("TileActivo_" + IdMapa + "_" + x + "_" + y) == 1;
	}
}

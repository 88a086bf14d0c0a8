using UnityEngine;
using System.Collections;

/// <summary>
/// The zones of the adventure map, from the zone table Resources/Zonas.xml, and the loader every
/// ZonaN.CargarMapas uses to make its maps from the map data Resources/Mapas.xml.
/// </summary>
public class ZonesManager
{
	/// <summary>0 until the zone table and the map data are read ("primera vez"); a restart sets it back to 0 so they are read again.</summary>
	public static int priVez;

	static Hashtable Zonas = new Hashtable();

	static void CargarZonas()
	{
		if (priVez == 0)
		{
			Zonas.Clear();
			foreach (DictionaryEntry e in LoadXml.LeerXML2("Zonas"))
				Zonas[int.Parse((string)e.Key)] = new Zona(int.Parse((string)e.Key), (Hashtable)e.Value);
			Mapa.ArrayMapaXml = LoadXml.LeerXML2("Mapas");
			priVez = 1;
		}
	}

	/// <summary>The zone whose map list holds that map; 0, no zone, for a map of none.</summary>
	public static int GetIdZona(int IdMapa)
	{
		CargarZonas();
		foreach (Zona zona in Zonas.Values)
			if (zona.Mapas.Contains(IdMapa))
				return zona.Id;
		return 0;
	}

	public static Zona getZonaWithID(int id)
	{
		CargarZonas();
		return (Zona)Zonas[id];
	}

	/// <summary>
	/// Makes the zone's maps into Maps, each at its id less DesfaseMapa (the zone's first map id), and
	/// gives a texture table for the zone's NumeroTiles tiles, long enough for LoadTextures (NumeroTiles + 2).
	/// </summary>
	public static Texture2D[] CargarMapas(int id, Mapa[] Maps, out int DesfaseMapa, out int NumeroTiles)
	{
		Zona zona = getZonaWithID(id);
		DesfaseMapa = (int)zona.Mapas[0];
		NumeroTiles = zona.NumeroTiles;
		foreach (int IdMapa in zona.Mapas)
			Maps[IdMapa - DesfaseMapa] = CargarMapa(IdMapa, zona);
		return new Texture2D[NumeroTiles + 2];
	}

	/// <summary>
	/// A map from its entry: size, the window's offset, rows of ground textures, decorations and walkable
	/// flags (numbers apart by spaces, the first row at the top), and the tiles holding an enemy, a final
	/// enemy or an item with its number; every other tile holds "NO".
	/// </summary>
	static Mapa CargarMapa(int IdMapa, Zona zona)
	{
		Hashtable datos = (Hashtable)Mapa.ArrayMapaXml[IdMapa.ToString()];
		int Ancho = (int)datos["Ancho"], Alto = (int)datos["Alto"];
		Mapa mapa = new Mapa(IdMapa, Ancho, Alto, AventuraManager.DefaultVisibleAncho, AventuraManager.DefaultVisibleAlto, zona.NumeroTiles, zona.Id);
		mapa.DesfaseX = (int)datos["DesfaseX"];
		mapa.DesfaseY = (int)datos["DesfaseY"];
		mapa.Tiles = new Tile[Ancho, Alto];
		for (int y = 0; y < Alto; y++)
		{
			string[] suelo = Fila(datos, "Suelo", y), decoracion = Fila(datos, "Decoracion", y), caminable = Fila(datos, "Caminable", y);
			for (int x = 0; x < Ancho; x++)
			{
				mapa.Tiles[x, y] = new Tile(x, y, int.Parse(suelo[x]), caminable[x] == "1");
				mapa.Tiles[x, y].TipoDecoracion = int.Parse(decoracion[x]);
			}
		}
		foreach (Hashtable objeto in (ArrayList)datos["Objetos"])
		{
			Tile t = mapa.Tiles[(int)objeto["X"], (int)objeto["Y"]];
			t.TipoObjeto = (string)objeto["Tipo"];
			t.CaracteristicasObjeto = (int)objeto["Numero"];
		}
		return mapa;
	}

	static string[] Fila(Hashtable datos, string capa, int y)
	{
		return ((string)((ArrayList)datos[capa])[y]).Split(' ');
	}
}

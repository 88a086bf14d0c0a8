using UnityEngine;
using System.Collections;

/// <summary>
/// A zone of the adventure map.
/// </summary>
public class Zona
{
	/// <summary>The wild pet of the current encounter.</summary>
	public static pet PetZonaRespaldo;

	public int Id;
	/// <summary>How far on the adventure the zone lies: a zone further on needs more.</summary>
	public int Needed;
	/// <summary>The number of tile textures of the zone.</summary>
	public int NumeroTiles;
	/// <summary>The zone's map ids, the first the lowest.</summary>
	public ArrayList Mapas;
	/// <summary>The numbers of the items found in the zone.</summary>
	public ArrayList Objetos;

	/// <summary>The zone from its entry in the zone table.</summary>
	public Zona(int Id, Hashtable datos)
	{
		this.Id = Id;
		Needed = (int)datos["Needed"];
		NumeroTiles = (int)datos["NumeroTiles"];
		Mapas = (ArrayList)datos["Mapas"];
		Objetos = (ArrayList)datos["Objetos"];
	}

	/// <summary>One of the zone's item numbers, picked at random.</summary>
	public int DameObjetoDeZonaEnInt()
	{
		return (int)Objetos[Random.Range(0, Objetos.Count)];
	}
}

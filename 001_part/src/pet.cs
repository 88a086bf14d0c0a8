using UnityEngine;
using System.Collections;
using System.Text.Json.Serialization;

/// <summary>
/// A creature. An id_pet of 0 marks an empty slot.
/// </summary>
public class pet
{
	public int id_pet;
	public string Name = "";
	public int level;
	public int type1;
	public int type2;

	/// <summary>Its row of the pets data (PetsPlistUnity), when it was made from the data.</summary>
	[JsonIgnore]
	public Hashtable Datos;
}

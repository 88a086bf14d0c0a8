using System.Collections;

public partial class PetsManager
{
	/// <summary>
	/// A new pet of that id, with its name and types from the data getPetsManager loaded.
	/// </summary>
	public static pet DameMascota(int id)
	{
		Hashtable datos = (Hashtable)ArrayPetsXml[id.ToString()];
		pet elpet = new pet();
		elpet.id_pet = id;
		elpet.Datos = datos;
		elpet.Name = (string)datos["Name"];
		elpet.type1 = (int)datos["Tipo1"];
		elpet.type2 = (int)datos["Tipo2"];
		return elpet;
	}

	/// <summary>Each pet of the table getPetsManager loaded fills its slot, Pets[id].</summary>
	public static void LlenarPets()
	{
		foreach (string id in ArrayPetsXml.Keys)
			Pets[int.Parse(id)] = DameMascota(int.Parse(id));
	}
}

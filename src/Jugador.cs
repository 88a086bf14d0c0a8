using System.Collections.Generic;
using System.Text.Json;

/// <summary>
/// A player's data: the player's own (UsersManager.Player) or a match opponent's
/// (BattleManager.Player2). Saved as one text, the same for both.
/// </summary>
public class Jugador
{
	static readonly JsonSerializerOptions Formato = new JsonSerializerOptions { IncludeFields = true };

	/// <summary>The six team slots.</summary>
	public pet[] Pets = new pet[6];
	/// <summary>One flag per pet id: the player has had that pet.</summary>
	public bool[] BiblioPets = new bool[PetsManager.Pets.Length];
	public int Fichas;
	public int dinero;
	public int victorias;
	public int combates;
	/// <summary>A match opponent's name and number of pets; the look (a CrearPersonaje cadena) is saved with every player.</summary>
	public string Nombre = "";
	public int NumeroPetsMultiPlayer;
	public string CadenaPersonaje = "";
	/// <summary>The numbers of the items the player holds.</summary>
	public List<int> Objetos = new List<int>();

	public Jugador()
	{
		for (int i = 0; i < Pets.Length; i++)
			Pets[i] = new pet();
	}

	/// <summary>Puts the pet in the first free team slot and marks it as had; the slot, or -1 when the team is full.</summary>
	public int addPet(pet nuevo)
	{
		BiblioPets[nuevo.id_pet] = true;
		for (int i = 0; i < Pets.Length; i++)
		{
			if (Pets[i].id_pet == 0)
			{
				Pets[i] = nuevo;
				return i;
			}
		}
		return -1;
	}

	/// <summary>How many different pets the player has had.</summary>
	public int getnumberDistincPets()
	{
		int distintos = 0;
		foreach (bool tenido in BiblioPets)
			if (tenido)
				distintos++;
		return distintos;
	}

	public string Guardar()
	{
		return JsonSerializer.Serialize(this, Formato);
	}

	public static Jugador Cargar(string texto)
	{
		return JsonSerializer.Deserialize<Jugador>(texto, Formato);
	}

	public bool TieneObjeto(int id)
	{
		return Objetos.Contains(id);
	}

	public void AddObject(int id)
	{
		Objetos.Add(id);
	}
}

using UnityEngine;

/// <summary>
/// Makes character descriptions.
/// </summary>
public class PersonajesManager
{
	/// <summary>How many textures there are of each part of the cadena: Cara, Pelo, Ropa, Cejas, Ojos, Pupilas.</summary>
	static readonly int[] Variantes = { 6, 8, 10, 5, 6, 4 };

	/// <summary>A random character, in the cadena format CrearPersonaje reads.</summary>
	public static string CreateCadenaRandomPersonaje()
	{
		string cadena = Random.Range(0, 2) == 0 ? "Chico" : "Chica";
		foreach (int variantes in Variantes)
			cadena += "-" + Random.Range(1, variantes + 1);
		return cadena;
	}
}

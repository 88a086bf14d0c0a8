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
	public int exp;
	/// <summary>Health left, and its total.</summary>
	public int PS;
	public int TOTAL_PS;
	public int AT;
	public int DF;
	public int VE;
	public int AT_ESP;
	public int DF_ESP;
	/// <summary>The ids of its four attacks; 0 is none.</summary>
	public int[] Ataques = new int[4];
	/// <summary>0 to 100.</summary>
	public int Afinidad;
	/// <summary>The colour it was caught with; white leaves its images as they are.</summary>
	public Color ColorCazado = new Color(1f, 1f, 1f, 1f);
	/// <summary>Its held item; an Id of 0 is none.</summary>
	public Objeto ObjetoPet = new Objeto();

	/// <summary>Its row of the pets data (PetsPlistUnity), when it was made from the data.</summary>
	[JsonIgnore]
	public Hashtable Datos;

	/// <summary>The experience a pet has on reaching that level.</summary>
	public static int ExpNivel(int nivel)
	{
		return nivel * nivel * nivel;
	}

	/// <summary>That level, its experience, and the stats of the level from its base stats in the data, health full.</summary>
	public void SetLevelAndExp(int nivel)
	{
		level = nivel;
		exp = ExpNivel(nivel);
		TOTAL_PS = Stat("PS") + nivel + 5;
		PS = TOTAL_PS;
		AT = Stat("AT");
		DF = Stat("DF");
		VE = Stat("VE");
		AT_ESP = Stat("AT_ESP");
		DF_ESP = Stat("DF_ESP");
	}

	int Stat(string nombre)
	{
		return (int)Datos[nombre] * level / 50 + 5;
	}

	/// <summary>The last four attacks it learns up to that level, from the data (level: attack).</summary>
	public void setAttacksPetLevel(int nivel)
	{
		Hashtable aprende = (Hashtable)Datos["Ataques"];
		ArrayList niveles = new ArrayList();
		foreach (string n in aprende.Keys)
			if (int.Parse(n) <= nivel)
				niveles.Add(int.Parse(n));
		niveles.Sort();
		Ataques = new int[4];
		for (int i = 0; i < 4 && i < niveles.Count; i++)
			Ataques[i] = (int)aprende[niveles[niveles.Count - 1 - i].ToString()];
	}

	/// <summary>Experience toward the next level, from 0 to 1.</summary>
	public float CalcularPorcentajeExp()
	{
		return Mathf.Clamp01((float)(exp - ExpNivel(level)) / (ExpNivel(level + 1) - ExpNivel(level)));
	}

	/// <summary>
	/// A copy of the texture tinted with the colour: fully for the small faces of the battle slots
	/// (TonoCompleto), halfway for the large image of a wild pet, so its drawing still shows.
	/// </summary>
	public static Texture2D CambiarColor(Texture2D textura, Color color, bool TonoCompleto)
	{
		float mezcla = TonoCompleto ? 1f : 0.5f;
		Color[] pixeles = textura.GetPixels();
		for (int i = 0; i < pixeles.Length; i++)
		{
			pixeles[i].r *= 1f - mezcla + mezcla * color.r;
			pixeles[i].g *= 1f - mezcla + mezcla * color.g;
			pixeles[i].b *= 1f - mezcla + mezcla * color.b;
		}
		Texture2D copia = new Texture2D(textura.width, textura.height);
		copia.name = textura.name;
		copia.SetPixels(pixeles);
		copia.Apply();
		return copia;
	}

	/// <summary>Its rarity from the data; -1 when it has none.</summary>
	public int DameRareza()
	{
		return Datos != null && Datos.ContainsKey("Rareza") ? (int)Datos["Rareza"] : -1;
	}
}

using UnityEngine;

/// <summary>
/// The team screen, "Equipo": the six slots of the player's team, and the details of one pet, "InfoPet".
/// </summary>
public class EquipManager : MonoBehaviour
{
	/// <summary>The team slot whose details are shown.</summary>
	public static int PetEnInfo;

	public static void DrawPetsEquip()
	{
		GameObject equipo = GameObject.Find("Equipo");
		for (int i = 0; i < 6; i++)
		{
			pet elpet = UsersManager.Player.Pets[i];
			Transform hueco = equipo.transform.Find("Pet" + (i + 1));
			hueco.Find("PetImagen").renderer.material.mainTexture = (Texture2D)Resources.Load(elpet.id_pet != 0 ? "Caras/" + elpet.id_pet : "Batalla/empty");
			hueco.Find("NivelPet").GetComponent<TextMesh>().text = elpet.id_pet != 0 ? "" + elpet.level : "";
		}
	}

	/// <summary>The pet of that team slot: image, name, level, types and stats.</summary>
	public static void infopet(int slot)
	{
		pet elpet = UsersManager.Player.Pets[slot];
		Transform info = GameObject.Find("InfoPet").transform;
		MostrarPet(info, elpet);
		info.Find("Nivel").GetComponent<TextMesh>().text = "" + elpet.level;
		int[] stats = { elpet.TOTAL_PS, elpet.AT, elpet.DF, elpet.VE, elpet.AT_ESP, elpet.DF_ESP };
		for (int i = 0; i < stats.Length; i++)
			info.Find(PetsManager.What_Name(i + 1)).GetComponent<TextMesh>().text = "" + stats[i];
	}

	/// <summary>A pet's page, here or in the library: its image, name and types.</summary>
	public static void MostrarPet(Transform pagina, pet elpet)
	{
		pagina.Find("PetImagen").renderer.material.mainTexture = (Texture2D)Resources.Load("Pets/" + elpet.id_pet);
		pagina.Find("Nombre").GetComponent<TextMesh>().text = elpet.Name;
		pagina.Find("Tipo1").renderer.material.mainTexture = (Texture2D)Resources.Load("Tipos/" + elpet.type1);
		pagina.Find("Tipo2").renderer.material.mainTexture = (Texture2D)Resources.Load("Tipos/" + elpet.type2);
	}
}

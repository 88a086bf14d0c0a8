using UnityEngine;

/// <summary>
/// The pet library's page of one pet, "Biblioteca/PetInfo".
/// </summary>
public class BiblioManager : MonoBehaviour
{
	/// <summary>The page was opened from the team screen, so going back returns there.</summary>
	public static bool EntraDesdeEquip;

	/// <summary>
	/// The page of a pet: the pet of that id as the data has it (DesdeBiblioteca), or the player's pet
	/// in that team slot; with ConNivel, its level too.
	/// </summary>
	public static void PetInfoIndividual(int indice, bool DesdeBiblioteca, bool ConNivel)
	{
		pet elpet = DesdeBiblioteca ? PetsManager.DameMascota(indice) : UsersManager.Player.Pets[indice];
		Transform pagina = GameObject.Find("Biblioteca/PetInfo").transform;
		pagina.Find("PetImagen").renderer.material.mainTexture = (Texture2D)Resources.Load("Pets/" + elpet.id_pet);
		pagina.Find("Nombre").GetComponent<TextMesh>().text = elpet.Name;
		pagina.Find("Tipo1").renderer.material.mainTexture = (Texture2D)Resources.Load("Tipos/" + elpet.type1);
		pagina.Find("Tipo2").renderer.material.mainTexture = (Texture2D)Resources.Load("Tipos/" + elpet.type2);
		pagina.Find("Nivel").GetComponent<TextMesh>().text = ConNivel ? "" + elpet.level : "";
	}
}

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
		EquipManager.MostrarPet(pagina, elpet);
		pagina.Find("Nivel").GetComponent<TextMesh>().text = ConNivel ? "" + elpet.level : "";
	}
}

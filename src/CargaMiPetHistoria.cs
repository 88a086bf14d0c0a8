/*
 * Shows the player's first pet, loaded by id from Resources/Pets, on Vin3/PetSel.
 */
using UnityEngine;

public class CargaMiPetHistoria : MonoBehaviour {
	void Start () 
	{
		transform.Find("Vin3/PetSel").renderer.material.mainTexture = (Texture2D)Resources.Load("Pets/"+ UsersManager.Player.Pets[0].id_pet.ToString());
	}
}

/*
 * Moves its object toward targetPosition at Velocidad units per second while Mueve is set, turning
 * the sprite toward dirx, diry each frame. On reaching the exact target it sets localPosition
 * there, advances the player's tile position by the step and clears the step. Calcula stays false
 * while a step runs.
 */
using UnityEngine;

public class MovePerson : MonoBehaviour 
{
	public string id;
	public int dirx, diry;
	public bool Mueve;
    public Vector3 targetPosition;
    private Vector3 VTemp;
    private Vector3 Per;
	private float Velocidad = 3f; // The speed at which the character will move.
	private float MargenD = 0.1f;
	private string Direct = string.Empty;
	public static bool Calcula = true;

	void Update () 
	{
		if (Mueve) 
		{
			Calcula = false;

			Per = Vector3.MoveTowards (transform.position, targetPosition, Velocidad * Time.deltaTime);
			transform.position = Per;
			AnimacionSprite ();
			if (transform.position == targetPosition) {
				Calcula = true;
				Parado ();
			}

		}
	}

	void AnimacionSprite(){
		transform.GetComponent<CharacterTexture> ().DirectionTexture (dirx, diry);
	}

    
    void Parado()
	{
       transform.localPosition = targetPosition;
        AventuraManager.PersonajePlayer.SetPosTiles(dirx,diry);
        Mueve = false;
		dirx = 0;
		diry = 0;
    }

}

using UnityEngine;

/// <summary>
/// Plays the game's clips through the AudioSource of the scene object "SoundsManager".
/// </summary>
public class SoundsManager : MonoBehaviour
{
	/// <summary>A short effect, from Resources/Fx.</summary>
	public static void PlayEffect(string nombre)
	{
		PlaySound("Fx/" + nombre);
	}

	/// <summary>The clip at that Resources path.</summary>
	public static void PlaySound(string ruta)
	{
		GameObject.Find("SoundsManager").GetComponent<AudioSource>().PlayOneShot(Resources.Load(ruta) as AudioClip);
	}
}

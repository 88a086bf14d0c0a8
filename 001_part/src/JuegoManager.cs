using UnityEngine;

/// <summary>
/// The game's start: the component of the scene object "JuegoManager". Its Start sets the game going.
/// </summary>
public class JuegoManager : MonoBehaviour
{
	void Start()
	{
		IdiomaManager.PreloadIdioma();
	}
}

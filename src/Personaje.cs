using UnityEngine;

/// <summary>
/// A character read from its description, a CrearPersonaje cadena.
/// </summary>
public class Personaje
{
	public string Cadena;

	public void CrearPersonaje(string cadena)
	{
		Cadena = cadena;
	}

	/// <summary>A GameObject of this character at the position, in pose 0 to 3, its parts animated.</summary>
	public GameObject InstanciarEnemigo(Vector3 posicion, int pose)
	{
		return global::CrearPersonaje.CargarPersonajeEnPose(posicion, Cadena, pose);
	}
}

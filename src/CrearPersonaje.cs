using UnityEngine;

/// <summary>
/// Builds the characters. A character is described by its cadena, "Tipo-Cara-Pelo-Ropa-Cejas-Ojos-Pupilas":
/// Tipo is "Chico" or "Chica", then one texture number for each part, as PersonajesManager writes it.
/// </summary>
public class CrearPersonaje : MonoBehaviour
{
	static readonly string[] Partes = { "Cara", "BrazoD", "BrazoI", "PieD", "PieI", "Pelo", "Pelo1", "Ropa", "Cejas", "Ojos", "Pupilas" };
	/// <summary>The field of the cadena that gives each part its number: arms and feet go with the clothes.</summary>
	static readonly int[] Campo = { 1, 3, 3, 3, 3, 2, 2, 3, 4, 5, 6 };

	/// <summary>The player's character, of the look JuegoManager.TipoDePersona.</summary>
	public static GameObject CargarMiPersonajeHistoria(Vector3 posicion)
	{
		return CargarPersonajeConCadena(posicion, CadenaDe(JuegoManager.TipoDePersona));
	}

	/// <summary>The cadena of the player's look: "Chico" or "Chica", with the first of each part.</summary>
	public static string CadenaDe(string tipo)
	{
		return tipo + "-1-1-1-1-1-1";
	}

	public static GameObject CargarPersonajeConCadena(Vector3 posicion, string cadena)
	{
		return CargarPersonajeEnPose(posicion, cadena, 0);
	}

	/// <summary>The character at the position, facing one of four ways (pose 0 to 3), each part with its own animation playing.</summary>
	public static GameObject CargarPersonajeEnPose(Vector3 posicion, string cadena, int pose)
	{
		string[] campos = cadena.Split('-');
		GameObject personaje = new GameObject("Personaje");
		personaje.transform.position = posicion;
		for (int i = 0; i < Partes.Length; i++)
		{
			Transform parte = personaje.transform.Find(Partes[i]);
			parte.renderer.material.mainTexture = (Texture2D)Resources.Load("Personajes/" + campos[0] + "/" + Partes[i] + "/" + pose + "_" + campos[Campo[i]]);
			parte.animation.Play(Partes[i]);
		}
		return personaje;
	}

	/// <summary>
	/// An enemy of the map at the position, of kind "Normal" or "Final": its child "Malo" shows the texture
	/// Texturas/Malos/&lt;kind&gt;/&lt;pose&gt;_&lt;number&gt;.
	/// </summary>
	public static GameObject CrearMalos(Vector3 posicion, string tipo, int pose, int numero)
	{
		GameObject malo = new GameObject("Malo" + tipo);
		malo.transform.position = posicion;
		malo.transform.Find("Malo").renderer.material.mainTexture = (Texture2D)Resources.Load("Texturas/Malos/" + tipo + "/" + pose + "_" + numero);
		return malo;
	}
}

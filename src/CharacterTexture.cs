using UnityEngine;

/// <summary>
/// On "Character": the player's texture for the way it faces, from Texturas/Personaje/&lt;TipoDePersona&gt;.
/// </summary>
public class CharacterTexture : MonoBehaviour
{
	/// <summary>The texture for the direction (dx, dy), dy up; the still one for (0, 0).</summary>
	public void DirectionTexture(int dx, int dy)
	{
		string direccion = dx > 0 ? "Derecha" : dx < 0 ? "Izquierda" : dy > 0 ? "Arriba" : dy < 0 ? "Abajo" : "Parado";
		renderer.material.mainTexture = (Texture2D)Resources.Load("Texturas/Personaje/" + JuegoManager.TipoDePersona + "/" + direccion);
	}
}

using UnityEngine;
using System.Collections;

/// <summary>
/// The market screen, "Mercado": one slot for each item of the zone.
/// </summary>
public class MercadoManager : MonoBehaviour
{
	/// <summary>The market of that zone: the screen and the camera go there, its slots show the zone's items.</summary>
	public static void IniciaMercado(int zona)
	{
		JuegoManager.Pantalla = "Mercado";
		JuegoManager.MoveCamera(JuegoManager.Mercado_Position, 5);
		Transform mercado = GameObject.Find("Mercado").transform;
		mercado.Find("Titulo").GetComponent<TextMesh>().text = IdiomaManager.GetText("Mercado").Replace("#Zona#", IdiomaManager.GetText("ZONA" + zona));
		ArrayList objetos = ZonesManager.getZonaWithID(zona).Objetos;
		for (int i = 0; i < objetos.Count; i++)
		{
			Transform hueco = mercado.Find("Objeto" + (i + 1));
			hueco.renderer.material.mainTexture = (Texture2D)Resources.Load("Objetos/" + objetos[i]);
			hueco.Find("Nombre").GetComponent<TextMesh>().text = IdiomaManager.GetText("OBJECT_TITLE_" + objetos[i]);
		}
	}
}

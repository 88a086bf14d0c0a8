using UnityEngine;
using System.Collections;

/// <summary>
/// The market screen, "Mercado": its slots show the zone's items, and those past them are empty.
/// </summary>
public class MercadoManager : MonoBehaviour
{
	/// <summary>The screen's item slots, Objeto1 to Objeto3: as many as the zone with the most items has.</summary>
	public static int Huecos = 3;

	/// <summary>The market of that zone: the screen and the camera go there, its slots show the zone's items.</summary>
	public static void IniciaMercado(int zona)
	{
		JuegoManager.Pantalla = "Mercado";
		JuegoManager.MoveCamera(JuegoManager.Mercado_Position, 5);
		Transform mercado = GameObject.Find("Mercado").transform;
		mercado.Find("Titulo").GetComponent<TextMesh>().text = IdiomaManager.GetText("Mercado").Replace("#Zona#", IdiomaManager.GetText("ZONA" + zona));
		ArrayList objetos = ZonesManager.getZonaWithID(zona).Objetos;
		for (int i = 0; i < Huecos; i++)
		{
			Transform hueco = mercado.Find("Objeto" + (i + 1));
			bool lleno = i < objetos.Count;
			hueco.renderer.material.mainTexture = lleno ? (Texture2D)Resources.Load("Objetos/" + objetos[i]) : null;
			hueco.Find("Nombre").GetComponent<TextMesh>().text = lleno ? IdiomaManager.GetText("OBJECT_TITLE_" + objetos[i]) : "";
		}
	}
}

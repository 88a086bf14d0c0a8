using UnityEngine;

/// <summary>
/// The tutorial's dialog, "DialogoTutorial": a title and a description for each step.
/// </summary>
public class BotonesTutorial : MonoBehaviour
{
	/// <summary>The tutorial step shown.</summary>
	public int PasoTutorial;

	/// <summary>The tutorial of a new game, from its first step.</summary>
	public void EmpezarNuevoJuego()
	{
		PasoTutorial = 1;
		transform.Find("Titulo").GetComponent<TextMesh>().text = IdiomaManager.GetText("TituloTuto_" + PasoTutorial);
		transform.Find("Descripcion").GetComponent<TextMesh>().text = IdiomaManager.GetTextMulti("DescripcionTutorial_" + PasoTutorial, 30);
	}
}

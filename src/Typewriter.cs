using UnityEngine;

/// <summary>
/// Types the story page's text into its TextMesh, a few letters each frame.
/// </summary>
public class Typewriter : MonoBehaviour
{
	public int LetrasPorFrame = 2;
	string Texto = "";
	int Escritas;

	/// <summary>Starts typing the text of the page the story screen shows, wrapped at 30 characters.</summary>
	public void Write()
	{
		HistoriaManager historia = GameObject.Find("Historia1").GetComponent<HistoriaManager>();
		Texto = IdiomaManager.GetTextMulti("Historia" + historia.HistoriaNum, 30);
		Escritas = 0;
		GetComponent<TextMesh>().text = "";
	}

	void Update()
	{
		if (Escritas < Texto.Length)
		{
			Escritas = System.Math.Min(Escritas + LetrasPorFrame, Texto.Length);
			GetComponent<TextMesh>().text = Texto.Substring(0, Escritas);
		}
	}
}

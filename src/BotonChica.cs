/*
 * Clicking this collider stores "Chica" in JuegoManager.TipoDePersona and destroys both choice
 * arrows. It then sets the Historia1 HistoriaManager to step 5, puts the Story6 texture on Fondo,
 * clears TextoHistoria and calls its Typewriter's Write. Finally it disables the Chica and Chico
 * colliders, which blocks any further choice click.
 */
using UnityEngine;

public class BotonChica : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
	}
	void OnMouseDown(){
		JuegoManager.TipoDePersona="Chica";
		Destroy (GameObject.Find("FlechaChico"));
		Destroy (GameObject.Find("FlechaChica"));
		GameObject Hist = GameObject.Find("Historia1");
		HistoriaManager	Gm = Hist.GetComponent("HistoriaManager") as HistoriaManager;
		Gm.HistoriaNum=5;
		
		Hist.transform.Find("Fondo").renderer.material.mainTexture= (Texture2D)Resources.Load("Historia/Story6");
		
		Hist.transform.Find("Fondo/TextoHistoria").GetComponent<TextMesh>().text="";
		Typewriter tp = Hist.transform.Find("Fondo/TextoHistoria").GetComponent("Typewriter") as Typewriter;
		tp.Write();
		Hist.transform.Find("Fondo/Chica").GetComponent<BoxCollider>().enabled=false;
		Hist.transform.Find("Fondo/Chico").GetComponent<BoxCollider>().enabled=false;
		
	}
}

/*
 * Handles the offer alert's buttons, told apart by GameObject name. Btn1 to Btn3 each move their
 * shadow to the height of the matching Boton graphic, set their own y to 1000, mark the task
 * inactive in the current offer and save the offer states. Btn1 and Btn2 open the offer's URL,
 * while Btn3 shows AlertFbInicio instead. After each task, OfertaCompletada checks whether the
 * offer is now unlocked. BtnExit only destroys its parent.
 */
using UnityEngine;

public class BotonesOferta : MonoBehaviour
{
    void Start()
    {

    }
    void OnMouseDown()
    {
        GameObject AlertOfertas = GameObject.Find("AlertOfertas");

        // The current offer index is read once, so every step of this click works on the same
        // offer.
        int OfertaActual = OfertasManager.OfertaActual;


        if (transform.name == "Btn1")
        {
            
            Vector3 PosSombra = AlertOfertas.transform.Find("AlertRect/Boton1Sombra").transform.position;


            // The shadow keeps its x and z and takes only the y of Boton1.
            PosSombra.y = AlertOfertas.transform.Find("AlertRect/Boton1").transform.position.y;

            AlertOfertas.transform.Find("AlertRect/Boton1Sombra").transform.position = PosSombra;

            Vector3 PosBoton = AlertOfertas.transform.Find("AlertRect/Btn1").transform.position;

            PosBoton.y = 1000;

            AlertOfertas.transform.Find("AlertRect/Btn1").transform.position = PosBoton;

			// Slot 0 of Activas and Url belongs to Btn1, slot 1 to Btn2 and slot 2 to Btn3.
			OfertasManager.Ofertas[OfertaActual].Activas[0] = false;
            Application.OpenURL(OfertasManager.Ofertas[OfertaActual].Url[0]);
            // Saves after the flag is cleared, so the completed task is stored.
            OfertasManager.SaveEstados();


			OfertaCompletada(OfertaActual);
        }
        else if (transform.name == "Btn2")
        {


            Vector3 PosSombra = AlertOfertas.transform.Find("AlertRect/Boton2Sombra").transform.position;


            PosSombra.y = AlertOfertas.transform.Find("AlertRect/Boton2").transform.position.y;

            AlertOfertas.transform.Find("AlertRect/Boton2Sombra").transform.position = PosSombra;

            Vector3 PosBoton = AlertOfertas.transform.Find("AlertRect/Btn2").transform.position;

            PosBoton.y = 1000;

            AlertOfertas.transform.Find("AlertRect/Btn2").transform.position = PosBoton;

			OfertasManager.Ofertas[OfertaActual].Activas[1] = false;
            Application.OpenURL(OfertasManager.Ofertas[OfertaActual].Url[1]);
            OfertasManager.SaveEstados();


			OfertaCompletada(OfertaActual);
			


		}
		 else if (transform.name == "Btn3")
        {


            Vector3 PosSombra = AlertOfertas.transform.Find("AlertRect/Boton3Sombra").transform.position;


			PosSombra.y = AlertOfertas.transform.Find("AlertRect/Boton3").transform.position.y;

            AlertOfertas.transform.Find("AlertRect/Boton3Sombra").transform.position = PosSombra;

            Vector3 PosBoton = AlertOfertas.transform.Find("AlertRect/Btn3").transform.position;

            PosBoton.y = 1000;

            AlertOfertas.transform.Find("AlertRect/Btn3").transform.position = PosBoton;

			OfertasManager.Ofertas[OfertaActual].Activas[2] = false;
			
			// Menu_Position is copied with z set to 1 for the alert. Btn3 reads no Url entry.
			Vector3 AlertPos = JuegoManager.Menu_Position;
			AlertPos.z=1;

			Alert.AlertFbInicio(2, AlertPos, false, "", true);
		
		
		
			OfertasManager.SaveEstados();
			
			
			OfertaCompletada(OfertaActual);
			
		}
        else if (transform.name == "BtnExit")
        {
            Destroy(transform.parent.gameObject);
        }

    }
	
	/// <summary>
	/// When OfertaBloqueada returns false for offer IdOf, the offer is passed to
	/// OfertasManager.AnadeOferta and this button's parent is destroyed. Otherwise the alert stays
	/// open so the remaining buttons can still be clicked.
	/// </summary>
	private void OfertaCompletada(int IdOf)
	{
		if(OfertasManager.Ofertas[IdOf].OfertaBloqueada() == false)
		{
			
			Debug.Log("DESBLOQUEADA **************************************** DESBLOQUEADA");
			Debug.Log("DESBLOQUEADA **************************************** DESBLOQUEADA");
			Debug.Log("DESBLOQUEADA **************************************** DESBLOQUEADA");
			OfertasManager.AnadeOferta(OfertasManager.Ofertas[IdOf]);		
			Destroy(transform.parent.gameObject);
		}
	
	}
	

}

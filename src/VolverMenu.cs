/*
 * Handles a click on its collider according to the GameObject's name. The menu and shop buttons
 * change JuegoManager.Pantalla only once CanPush is set, and the menu button also plays the intro
 * song and moves the camera. The multiplayer button opens Game Center matchmaking when Game Center
 * is available and the player is signed in. The market button starts the market for the current
 * zone.
 */
using UnityEngine;

public class VolverMenu : MonoBehaviour
{
	/// <summary>
	/// The menu and shop buttons do nothing until this flag is set: it is Alert.PuedoPulsarBotonAlertasNuevas,
	/// which a result screen's "ActivarPulsado" clip opens.
	/// </summary>
	public static bool CanPush=false;
    void OnMouseDown()
    {
        if (transform.name == "IrAlMenu")
        {
			if(CanPush)
			{
			SoundsManager.PlaySound ("Fxmp3/TerapetsSongIntro");
			JuegoManager.Pantalla = "Menu";
			JuegoManager.MoveCamera(JuegoManager.Menu_Position, 5);
			}
        }
        else if (transform.name == "IrAlTienda")
        {
			if(CanPush) {
				JuegoManager.Pantalla = "Aventura";
			}
        }
        else if (transform.name == "IrAlTienda2")
        {
			if(CanPush) {
            JuegoManager.Pantalla = "Batalla";
			}
        }
        else if (transform.name == "IrAlMultijugador")
        {
            // Unlike the menu and shop buttons, this button and the market button work whether or
            // not CanPush is set; matchmaking asks for exactly two players.
            if (GameCenterBinding.isGameCenterAvailable())
            {
                Debug.Log("isGameCenterAvailable");
                if (GameCenterBinding.isPlayerAuthenticated())
                {
                    Debug.Log("isPlayerAuthenticated");
                    GameCenterMultiplayerBinding.showMatchmakerWithFilters(2, 2, JuegoManager.GetGrupoMultiplayer(), 0);
                }
                else
                {
                    Debug.Log("No estas autentificado en GameCenter");
                }
            }
            else
            {
                Debug.Log("No estas autentificado en GameCenter");
            }
        }
		else if(transform.name == "IrAlMercado") {
			MercadoManager.IniciaMercado(AventuraManager.ZonaActual);
		}
    }
}

/*
 * A single component serves three buttons, told apart by their GameObject names. Reiniciar sets
 * ReiniciarMenu's y to 1.135017, NoReinicio sets it back to 12, and SiReinicio runs Reinit. Reinit
 * wipes every PlayerPrefs key, reloads the user, destroys the character objects, resets
 * ZonesManager.priVez and returns the menu to y 12.
 */
using UnityEngine;

public class BotonReinicio : MonoBehaviour
{


    void OnMouseDown()
    {
        GameObject Menu = GameObject.Find("ReiniciarMenu");

        if (transform.name == "Reiniciar")
        {

            Vector3 posi = Menu.transform.position;
            posi.y = 1.135017f;
            Menu.transform.position = posi;

        }
        if (transform.name == "NoReinicio")
        {
            Vector3 posi = Menu.transform.position;
            posi.y = 12f;
            Menu.transform.position = posi;
        }

        if (transform.name == "SiReinicio")
		{
			Reinit();
        }


    }
	
	public static void Reinit()
	{
		
		GameObject Menu = GameObject.Find("ReiniciarMenu");
		GameObject Vip = GameObject.Find("FondoMenu/Vip/Vip_base");
		Button	Gm = Vip.GetComponent("Button") as Button;
		Gm.TutorialSkip=false;
		GameObject DialogoTuto = GameObject.Find("DialogoTutorial");
		BotonesTutorial	Gm2 = DialogoTuto.GetComponent("BotonesTutorial") as BotonesTutorial;
		Gm2.EmpezarNuevoJuego();
		// The Fichas count is kept in JuegoManager.DiamReinit before PlayerPrefs are wiped and
		// UserExist reloads the user.
		JuegoManager.DiamReinit = UsersManager.Player.Fichas;

		PlayerPrefs.DeleteKey("FlechasCapturar");
		PlayerPrefs.DeleteAll();

		UsersManager.UserExist();
		UsersManager.Player.combates = 0;

		JuegoManager.ActualizarHud();
		Vector3 posi = Menu.transform.position;
		posi.y = 12f;
		Menu.transform.position = posi;
		// DestroyImmediate removes the objects at once instead of at the end of the frame, so no
		// lookup later in this frame still finds them.
		Object.DestroyImmediate(GameObject.Find("Character"));
		Object.DestroyImmediate(GameObject.Find("PersonajeC"));

		ZonesManager.priVez = 0;

		// The map is cleared and retextured only when one is assigned.
		if (AventuraManager.MiMapa != null)
		{
			AventuraManager.MiMapa.BorrarObjetos();
			AventuraManager.TexturaZonas("FirstZone");

		}
	}
	
}

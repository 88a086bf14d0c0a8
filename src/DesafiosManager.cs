/*
 * Keeps a fixed table of challenges from the "Desafios" XML data and announces one when a capture
 * or victory count hits its target. getDesafiosManager loads the XML once, LoadDesafios builds
 * each Desafio from it, and the check methods scan that table, report to Game Center if signed in,
 * then alert.
 */
using UnityEngine;
using System.Collections;

public class DesafiosManager : MonoBehaviour {
	
	public static Hashtable ArrayArchievement = new Hashtable();
	static DesafiosManager desafiosmanager = null;
	static Desafio[] Desafios = new Desafio[100];
	
	 public static void LoadDesafiosManager()
    {
        for (int i = 0; i < Desafios.Length; i++)
        {
			
            Desafios[i] = new Desafio();
        }
    }
	
	public static DesafiosManager getDesafiosManager()
	{
		if(desafiosmanager == null)
		{
			// LoadDesafios takes its Count from this table, so calling it before this line leaves
			// every slot blank.
			ArrayArchievement = LoadXml.LeerXML2("Desafios");
			desafiosmanager = new DesafiosManager();
		}
		return desafiosmanager;
	}

	public static void LoadDesafios() {
        LoadDesafiosManager();
        // Keys run "1" to Count, so slot 0 is never assigned here.
        for (int i = 1; i <= ArrayArchievement.Count; i++)
        {
			
            Desafios[i] = Desafio.DeDatos(i, (Hashtable)ArrayArchievement[i.ToString()]);
        }
		
    }

	public static void CheckCapture(int Distpets){
		// Every slot is read, so LoadDesafiosManager must run first; only the first "Capturar"
		// entry whose Cantidad equals Distpets is announced.
		for(int i = 0; i < Desafios.Length; i++)
		{
			if(Desafios[i].Id != 0 && Desafios[i].Tipo == "Capturar" && Distpets == Desafios[i].Cantidad){
				if (GameCenterBinding.isGameCenterAvailable () && GameCenterBinding.isPlayerAuthenticated ())
				{
                  GameCenterBinding.reportAchievement(JuegoManager.DesafioCapturaString + Desafios[i].Cantidad, 100);
				}
				Alert.showAlertDesafio(IdiomaManager.GetText("terapetscatched"),Desafios[i].Titulo," +"+Desafios[i].Puntos,string.Empty);
				break;
			}
				
		} // End For
	}
    public static void CheckVictorias(int victorias)
    {
        for (int i = 0; i < Desafios.Length; i++)
        {
            if (Desafios[i].Id != 0 && Desafios[i].Tipo == "Victoria" && victorias == Desafios[i].Cantidad)
            {
				if (GameCenterBinding.isGameCenterAvailable () && GameCenterBinding.isPlayerAuthenticated ())
				{
					GameCenterBinding.reportAchievement(JuegoManager.DesafioVictoriaString + Desafios[i].Cantidad, 100);
				}
                Alert.showAlertDesafio(IdiomaManager.GetText("terapetscatched"), Desafios[i].Titulo, " +" + Desafios[i].Puntos, IdiomaManager.GetText("Puntos"));
                break;
            }

        } // End For
    }

}

using UnityEngine;

/// <summary>
/// The game's start: the component of the scene object "JuegoManager". Its Start sets the game going;
/// its Update moves the camera between the screens.
/// </summary>
public class JuegoManager : MonoBehaviour
{
	/// <summary>True while the camera travels to another screen.</summary>
	public static bool Move;
	/// <summary>The screen shown.</summary>
	public static string Pantalla;
	/// <summary>The diamonds a restart keeps for the new player.</summary>
	public static int DiamReinit;
	/// <summary>"Chico" or "Chica": the player's look.</summary>
	public static string TipoDePersona = "Chico";
	public static Vector3 Choose_Pet_Position = new Vector3(40f, 0f, -10f);
	public static Vector3 Menu_Position = new Vector3(0f, 0f, -10f);
	public static Vector3 Mercado_Position = new Vector3(120f, 0f, -10f);
	public static Vector3 InfoPet_Position = new Vector3(80f, 0f, -10f);
	/// <summary>The store's product ids: the diamond packs.</summary>
	public static string PagoTeraCoins1 = "diamantes1";
	public static string PagoTeraCoins2 = "diamantes2";
	public static string PagoTeraCoins3 = "diamantes3";
	public static string PagoTeraCoins4 = "diamantes4";
	public static string PagoTeraCoins5 = "diamantes5";
	public static string PagoTeraCoins6 = "diamantes6";
	public static string PagoTeraCoins7 = "diamantes7";
	public static string PagoTeraCoins8 = "diamantes8";
	public static string PagoTeraCoins9 = "diamantes9";
	public static string PagoTeraCoins10 = "diamantes10";
	/// <summary>The level a pet given to the player starts at.</summary>
	public static int level_in_start = 5;
	public static Vector3 Aventura_Position = new Vector3(0f, -20f, -10f);
	/// <summary>The prefixes of the achievement ids: prefix plus the challenge's amount.</summary>
	public static string DesafioCapturaString = "DesafioCaptura";
	public static string DesafioVictoriaString = "DesafioVictoria";

	/// <summary>The capture tutorial is on.</summary>
	public static bool TutorialCaptura;
	/// <summary>The game's camera object.</summary>
	public static GameObject camara1;
	/// <summary>The last photo of the screen: its PNG bytes and its texture.</summary>
	public static byte[] PublicarCapturaPantalla;
	public static Texture2D TexturaCapturaPantalla;

	static Vector3 DestinoCamara;
	static float VelocidadCamara;

	void Start()
	{
		camara1 = Camera.main.gameObject;
		Estadisticas.IniciarSesion();
		IdiomaManager.PreloadIdioma();
		PetsManager.LoadPetsManager();
		PetsManager.getPetsManager();
		PetsManager.LlenarPets();
		UsersManager.UserExist();
		AventuraManager.ZonaActual = ZonesManager.GetIdZona(PlayerPrefs.GetInt("Terapets2MapaActual", 1));
		DesafiosManager.getDesafiosManager();
		DesafiosManager.LoadDesafios();
		OfertasManager.LoadOfertas();
	}

	void Update()
	{
		if (Move)
		{
			Transform camara = Camera.main.transform;
			camara.position = Vector3.Lerp(camara.position, DestinoCamara, VelocidadCamara * Time.deltaTime);
			if ((camara.position - DestinoCamara).magnitude < 0.05f)
			{
				camara.position = DestinoCamara;
				Move = false;
			}
		}
	}

	/// <summary>The diamonds that heal the team at once: one for every 20 points of health it is missing.</summary>
	public static int DamePrecioDiamantesCura()
	{
		int falta = 0;
		foreach (pet p in UsersManager.Player.Pets)
			falta += p.TOTAL_PS - p.PS;
		return (falta + 19) / 20;
	}

	/// <summary>The matchmaking group of the player: one for every ten victories, so players of like strength meet.</summary>
	public static uint GetGrupoMultiplayer()
	{
		return (uint)(UsersManager.Player.victorias / 10 + 1);
	}

	/// <summary>The player's coins and diamonds on the HUD.</summary>
	public static void ActualizarHud()
	{
		GameObject.Find("HubDineroDats").GetComponent<TextMesh>().text = "" + UsersManager.Player.dinero;
		GameObject.Find("HubDiamDats").GetComponent<TextMesh>().text = "" + UsersManager.Player.Fichas;
	}

	/// <summary>The pet library: the face and name of each pet the player has had, and how many.</summary>
	public static void DrawBiblioteca()
	{
		GameObject biblioteca = GameObject.Find("Biblioteca");
		for (int id = 1; id < UsersManager.Player.BiblioPets.Length; id++)
		{
			if (UsersManager.Player.BiblioPets[id])
			{
				Transform hueco = biblioteca.transform.Find("Pet" + id);
				hueco.renderer.material.mainTexture = (Texture2D)Resources.Load("Caras/" + id);
				hueco.Find("Nombre").GetComponent<TextMesh>().text = PetsManager.DameMascota(id).Name;
			}
		}
		biblioteca.transform.Find("Total").GetComponent<TextMesh>().text = "" + UsersManager.Player.getnumberDistincPets();
	}

	public static void MoveCameraInmediate(Vector3 destino)
	{
		Camera.main.transform.position = destino;
		Move = false;
	}

	/// <summary>The main camera travels to the target over the next frames at that speed.</summary>
	public static void MoveCamera(Vector3 destino, float velocidad)
	{
		DestinoCamara = destino;
		VelocidadCamara = velocidad;
		Move = true;
	}
}

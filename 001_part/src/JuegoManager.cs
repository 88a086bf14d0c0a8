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
	/// <summary>"Chico" or "Chica": the player's look.</summary>
	public static string TipoDePersona = "Chico";
	public static Vector3 Choose_Pet_Position = new Vector3(40f, 0f, -10f);
	public static Vector3 Aventura_Position = new Vector3(0f, -20f, -10f);
	/// <summary>The prefixes of the achievement ids: prefix plus the challenge's amount.</summary>
	public static string DesafioCapturaString = "DesafioCaptura";
	public static string DesafioVictoriaString = "DesafioVictoria";

	static Vector3 DestinoCamara;
	static float VelocidadCamara;

	void Start()
	{
		IdiomaManager.PreloadIdioma();
		PetsManager.LoadPetsManager();
		PetsManager.getPetsManager();
		UsersManager.UserExist();
		DesafiosManager.getDesafiosManager();
		DesafiosManager.LoadDesafios();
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

	/// <summary>The main camera travels to the target over the next frames at that speed.</summary>
	public static void MoveCamera(Vector3 destino, float velocidad)
	{
		DestinoCamara = destino;
		VelocidadCamara = velocidad;
		Move = true;
	}
}

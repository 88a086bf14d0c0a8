using UnityEngine;
using System.Collections;

/// <summary>
/// The player, saved in PlayerPrefs under "Player".
/// </summary>
public class UsersManager
{
	public static Jugador Player;

	public static Jugador getPlayer()
	{
		return Player;
	}

	/// <summary>
	/// Loads the saved player, or makes a new one when none is saved, with the diamonds kept from a
	/// restart; true when one was saved.
	/// </summary>
	public static bool UserExist()
	{
		bool existe = PlayerPrefs.HasKey("Player");
		Player = existe ? Jugador.Cargar(PlayerPrefs.GetString("Player")) : new Jugador { Fichas = JuegoManager.DiamReinit };
		if (existe)
			JuegoManager.TipoDePersona = Player.CadenaPersonaje.Split('-')[0];
		return existe;
	}

	/// <summary>Saves the player, with the look JuegoManager.TipoDePersona as its CadenaPersonaje.</summary>
	public static void guardaPlayerGamePref()
	{
		Player.CadenaPersonaje = CrearPersonaje.CadenaDe(JuegoManager.TipoDePersona);
		PlayerPrefs.SetString("Player", Player.Guardar());
	}

	/// <summary>The new player's team: empty slots, ready for the pet chosen next.</summary>
	public static void NuevoUserPets()
	{
		for (int i = 0; i < Player.Pets.Length; i++)
			Player.Pets[i] = new pet();
	}

	/// <summary>
	/// The final enemy of that number, from Resources/EnemigosFinales.xml: its cadena "Name-Pose-Number"
	/// split in fields, fields 1 and 2 the pose and the number CrearPersonaje.CrearMalos draws it with.
	/// </summary>
	public static string[] CargarCadenaEnemigoFinal(int numero)
	{
		Hashtable enemigo = (Hashtable)LoadXml.LeerXML2("EnemigosFinales")[numero.ToString()];
		return ((string)enemigo["Cadena"]).Split('-');
	}
}

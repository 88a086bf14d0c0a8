using UnityEngine;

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
		return existe;
	}

	public static void guardaPlayerGamePref()
	{
		PlayerPrefs.SetString("Player", Player.Guardar());
	}

	/// <summary>The new player's team: empty slots, ready for the pet chosen next.</summary>
	public static void NuevoUserPets()
	{
		for (int i = 0; i < Player.Pets.Length; i++)
			Player.Pets[i] = new pet();
	}
}

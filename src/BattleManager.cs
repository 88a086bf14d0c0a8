using UnityEngine;

/// <summary>
/// The battle about to be fought.
/// </summary>
public class BattleManager : MonoBehaviour
{
	/// <summary>"fight", "multiplayer" or "explore".</summary>
	public static string tipozona;
	/// <summary>The opponent.</summary>
	public static Jugador Player2 = new Jugador();

	/// <summary>The opponent's data from a match, in the text the game saves its own player.</summary>
	public static void LoadData(byte[] bytes)
	{
		LoadDataNormal(System.Text.Encoding.UTF8.GetString(bytes));
	}

	public static void LoadDataNormal(string texto)
	{
		Player2 = Jugador.Cargar(texto);
		tipozona = "multiplayer";
	}
}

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
}

/// <summary>
/// The state of the character's sprite animation.
/// </summary>
public class Sprites
{
	/// <summary>Seconds each sprite frame lasts.</summary>
	public static float FinContadorSprites;
	/// <summary>"CAMINANDO" or "IDLE".</summary>
	public static string EstadoPersonaje;
}

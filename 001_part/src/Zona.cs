using UnityEngine;

/// <summary>
/// A zone of the adventure map.
/// </summary>
public class Zona
{
	/// <summary>The wild pet of the current encounter.</summary>
	public static pet PetZonaRespaldo;
}

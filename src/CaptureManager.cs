using UnityEngine;

/// <summary>
/// The capture game: balls fall and the player taps them.
/// </summary>
public class CaptureManager : MonoBehaviour
{
	/// <summary>The balls tapped in this capture.</summary>
	public static int BolasPulsadas;

	/// <summary>A tapped ball counts toward the capture and is removed.</summary>
	public static void checkClick(Transform bola)
	{
		BolasPulsadas++;
		Destroy(bola.gameObject);
	}
}

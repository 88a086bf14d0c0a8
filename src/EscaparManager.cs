using UnityEngine;

/// <summary>
/// The Simon game, "Simon".
/// </summary>
public class EscaparManager : MonoBehaviour
{
	/// <summary>The button last pressed: the character after "BotonS" in its name.</summary>
	public string BotonClick;
}

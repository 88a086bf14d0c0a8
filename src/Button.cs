using UnityEngine;

/// <summary>
/// The VIP button of the menu, "FondoMenu/Vip/Vip_base".
/// </summary>
public class Button : MonoBehaviour
{
	/// <summary>The tutorial is skipped.</summary>
	public bool TutorialSkip;
}

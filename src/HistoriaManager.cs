using UnityEngine;

/// <summary>
/// The story screen, "Historia1".
/// </summary>
public class HistoriaManager : MonoBehaviour
{
	/// <summary>The story page shown: its text is the language table's Historia&lt;HistoriaNum&gt;.</summary>
	public int HistoriaNum;
}

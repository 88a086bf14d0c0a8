using UnityEngine;

/// <summary>
/// On "FondoTiles": the tile objects of the map window, children "Celda&lt;x&gt;_&lt;y&gt;" one unit apart, kept row
/// by row (cell x, y at x + y * DefaultVisibleAncho). The map shown paints its window onto them.
/// </summary>
public class CeldasMouseDown : MonoBehaviour
{
	public GameObject[] ObjetosTiles = new GameObject[AventuraManager.DefaultVisibleAncho * AventuraManager.DefaultVisibleAlto];

	void Awake()
	{
		for (int y = 0; y < AventuraManager.DefaultVisibleAlto; y++)
			for (int x = 0; x < AventuraManager.DefaultVisibleAncho; x++)
			{
				Transform celda = transform.Find("Celda" + x + "_" + y);
				celda.localPosition = new Vector3(x, -y, 0f);
				ObjetosTiles[x + y * AventuraManager.DefaultVisibleAncho] = celda.gameObject;
			}
	}
}

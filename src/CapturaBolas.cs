/*
 * During the capture tutorial, each ball shows one arrow once it falls between y -1.9 and -4, and
 * removes it below -4 or on click. Every click is passed to CaptureManager.checkClick, whether or
 * not the tutorial is active.
 */
using UnityEngine;

public class CapturaBolas : MonoBehaviour {
	
	private Transform myTransform;
	private GameObject MyGameObject;
	private bool SacarFlecha = true;
	
	void Awake()
	{
		myTransform = gameObject.transform;
	}
	
	void Update () 
	{
		if(JuegoManager.TutorialCaptura)
		{
			if(myTransform.position.y < -1.9f) 
			{
				if(myTransform.position.y > -4f)
				{
					if(SacarFlecha)
					{
						InstantFlecha();
						// SacarFlecha is never reset, so each ball shows at most one arrow.
						SacarFlecha = false;
						return;
					}
				}
			}
			if(myTransform.position.y < -4f)
			{
				// Arrows are found by the ball name plus "Flecha", so balls that share a name
				// would find each other's arrows.
				GameObject Flecha = GameObject.Find(gameObject.name + "Flecha");
				if(Flecha != null)
				{
					Destroy(Flecha);
				}
			}
		}
	}
	
	void OnMouseDown()
	{
		if(JuegoManager.TutorialCaptura)
		{
			GameObject Flecha = GameObject.Find(gameObject.name + "Flecha");
			if(Flecha != null)
			{
				Destroy(Flecha);
			}
		}
		CaptureManager.checkClick(transform);
	}
	
	void InstantFlecha()
	{
        // The arrow is placed 0.2 closer on z, so it draws in front of the ball.
        GameObject FlechaIns = (GameObject)Instantiate(Resources.Load("Alertas/Flecha"), new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z - 0.2f), Quaternion.Euler(0f,180f,90f));
		FlechaIns.name = gameObject.name + "Flecha";
	}
}

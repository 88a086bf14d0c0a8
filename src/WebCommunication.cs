/*
 * Forwards purchase and friend-list requests to JavaScript functions of the hosting web page
 * through Application.ExternalCall.
 */
using UnityEngine;

public class WebCommunication : MonoBehaviour
{
	static void buyObject(int id, string title, string desc, float price, string img_url)
	{
	
		Application.ExternalCall("buyObject", id, title, desc, price, img_url );
	}

	static void cargaAmigos() {
		
		Application.ExternalCall("getFriendsUnity");
	}

}

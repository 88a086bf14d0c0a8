/*
 * Turns presses on four on-screen direction buttons into character moves, but only while
 * JuegoManager.Pantalla is "ZonaAventura" and JuegoManager.Move is false. Each frame the mouse
 * button is held, a raycast from the main camera finds which button was hit, stores its index in
 * MiDireccion and switches all four buttons to their pressed textures. The first held frame only
 * sets Moviendo; later frames call CalculaDireccion when MovePerson.Calcula is true. While the
 * button is up, CurrentTime counts up, first resetting the character to idle and later restoring
 * the normal textures. Most of the state is static, so other classes can read it.
 */
using UnityEngine;

public class BotonesZonaManager : MonoBehaviour {
		public static float OffsetX;
		public static GameObject Personaje;
		public static GameObject JoyStick;
		public static GameObject JoyStickBola;
		public static Transform JoyStickTransform;
		public static Transform JoyStickBolaTransform;
		static float scrollSpeed = 0.2f;
		public static float Velocidad = 3.0f;
		public static float LimiteXD = 4.0f;
		public static float LimiteXI =  -2.5f;

		public static bool Boton1Act = false;
		public static bool Boton2Act = false;
		public static bool Boton3Act = false;
		public static bool Boton4Act = false;

		float MargenStick = 0.7f;
		float ClampStick = 0.7f;
		Vector3 PosicionJoyObj;
		Vector3 PosicionDedoObj;
		Vector2 PosicionJoy;
		Vector2 PosicionDedo;
		
		/// <summary>
		/// Index of the last button hit; CalculaDireccion turns 0, 1, 2 and 3 into moveChar(0, 1),
		/// (1, 0), (0, -1) and (-1, 0).
		/// </summary>
		public static int MiDireccion = 0;
		/// <summary>
		/// Set on the first held frame of a press, so movement starts only from the next held frame
		/// on.
		/// </summary>
		public static bool Moviendo = false;

		public static GameObject BotonJoystick0;
		public static GameObject BotonJoystick1;
		public static GameObject BotonJoystick2;
		public static GameObject BotonJoystick3;
		
		public static Texture2D BotonJoystick0Texture;
		public static Texture2D BotonJoystick1Texture;
		public static Texture2D BotonJoystick2Texture;
		public static Texture2D BotonJoystick3Texture;
	
		/// <summary>
		/// The "T" textures are shown while a button is pressed; the plain ones are shown at rest.
		/// </summary>
		public static Texture2D BotonJoystick0TextureT;
		public static Texture2D BotonJoystick1TextureT;
		public static Texture2D BotonJoystick2TextureT;
		public static Texture2D BotonJoystick3TextureT;

		/// <summary>
		/// Update resets this to 0 on each button hit and advances it only while the mouse button
		/// is up.
		/// </summary>
		public static float CurrentTime;
		/// <summary>
		/// For example, after a release, the character goes idle once just over 1 second has passed
		/// (MaxTimeAnima), and the textures return to normal after just over 3 seconds (MaxTime).
		/// </summary>
		public static float MaxTime = 3f;
		public static float MaxTimeAnima = 1;

		public static RaycastHit hit;
		public static Transform objecthit;
		/// <summary>
		/// True while the pressed textures are showing, so the normal ones are restored only once.
		/// </summary>
		public static bool PostTocado = false;
	
	// Use this for initialization
	void Start () {
			// The child names must match exactly; Find returns null otherwise, and reading
			// .gameObject then throws.
			BotonJoystick0 = transform.Find("BotonJoystick0").gameObject;
			BotonJoystick1 = transform.Find("BotonJoystick1").gameObject;
			BotonJoystick2 = transform.Find("BotonJoystick2").gameObject;
			BotonJoystick3 = transform.Find("BotonJoystick3").gameObject;
			// Each texture is loaded from a Resources folder; the cast yields null if the asset is
			// missing.
			BotonJoystick0TextureT = (Texture2D)Resources.Load("Texturas/Joystick/0t");
			BotonJoystick1TextureT = (Texture2D)Resources.Load("Texturas/Joystick/1t");
			BotonJoystick2TextureT = (Texture2D)Resources.Load("Texturas/Joystick/2t");
			BotonJoystick3TextureT = (Texture2D)Resources.Load("Texturas/Joystick/3t");
			BotonJoystick0Texture = (Texture2D)Resources.Load("Texturas/Joystick/0");
			BotonJoystick1Texture = (Texture2D)Resources.Load("Texturas/Joystick/1");
			BotonJoystick2Texture = (Texture2D)Resources.Load("Texturas/Joystick/2");
			BotonJoystick3Texture = (Texture2D)Resources.Load("Texturas/Joystick/3");
			// The buttons start out showing their rest textures.
			BotonJoystick0.transform.renderer.material.mainTexture =  BotonJoystick0Texture;
			BotonJoystick1.transform.renderer.material.mainTexture =  BotonJoystick1Texture;
			BotonJoystick2.transform.renderer.material.mainTexture =  BotonJoystick2Texture;
			BotonJoystick3.transform.renderer.material.mainTexture =  BotonJoystick3Texture;
			CurrentTime = 0;
	}
	
	 void Update () {
		if (!JuegoManager.Move && JuegoManager.Pantalla == "ZonaAventura")
		{	
			if (Input.GetMouseButton(0))
			{
				if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
				{
					objecthit = hit.transform;
					// The else-if chain already allows at most one match; this flag only records
					// whether any button was hit.
					bool Isunique = false;
					if(!Isunique && hit.transform.gameObject.name == "BotonJoystick0")
					{
						Isunique = true;
						MiDireccion = 0;
					}
					else if(!Isunique && hit.transform.gameObject.name == "BotonJoystick1")
					{
						Isunique = true;
						MiDireccion = 1;
					}
					else if(!Isunique && hit.transform.gameObject.name == "BotonJoystick2")
					{
						Isunique = true;
						MiDireccion = 2;
					}
					else if(!Isunique && hit.transform.gameObject.name == "BotonJoystick3")
					{
						Isunique = true;
						MiDireccion = 3;
					}
					if(Isunique)
					{
						// The release countdown restarts from this hit.
						CurrentTime = 0;
						BotonJoystick0.transform.renderer.material.mainTexture =  BotonJoystick0TextureT;
						BotonJoystick1.transform.renderer.material.mainTexture =  BotonJoystick1TextureT;
						BotonJoystick2.transform.renderer.material.mainTexture =  BotonJoystick2TextureT;
						BotonJoystick3.transform.renderer.material.mainTexture =  BotonJoystick3TextureT;
						PostTocado = true;
						if(Moviendo == false)
						{
							Moviendo = true;
						}
						else if(MovePerson.Calcula == true)
						{
							// When MovePerson.Calcula is false, a held press moves nothing this
							// frame.
							CalculaDireccion();
						}
					}
					else
					{
						// The ray hit something other than a button, so the textures are restored;
						// Moviendo is left as it is.
						if(PostTocado)
						{
							BotonJoystick0.transform.renderer.material.mainTexture =  BotonJoystick0Texture;
							BotonJoystick1.transform.renderer.material.mainTexture =  BotonJoystick1Texture;
							BotonJoystick2.transform.renderer.material.mainTexture =  BotonJoystick2Texture;
							BotonJoystick3.transform.renderer.material.mainTexture =  BotonJoystick3Texture;
						}
						PostTocado = false;
					}
                }
				
			}
			else
			{
				CurrentTime += Time.deltaTime;
				if(CurrentTime > MaxTime)
				{
					if(PostTocado)
						{
							BotonJoystick0.transform.renderer.material.mainTexture =  BotonJoystick0Texture;
							BotonJoystick1.transform.renderer.material.mainTexture =  BotonJoystick1Texture;
							BotonJoystick2.transform.renderer.material.mainTexture =  BotonJoystick2Texture;
							BotonJoystick3.transform.renderer.material.mainTexture =  BotonJoystick3Texture;
						}
						PostTocado = false;
				}
				// This does not depend on MaxTime, so the idle reset can happen while the pressed
				// textures are still showing.
				if(CurrentTime > MaxTimeAnima && Moviendo == true)
						{
							Moviendo = false;
							GameObject.Find("Character").GetComponent<CharacterTexture>().DirectionTexture(0, 0);
						}
			}
		}
	}
	
	/// <summary>
	/// Any MiDireccion outside 0 to 3 resets the character texture instead of moving.
	/// </summary>
	void CalculaDireccion()
	{
		if(MiDireccion == 3)
		{
			AventuraManager.PersonajePlayer.moveChar(-1, 0);
		}
		else if(MiDireccion == 1)
		{
			AventuraManager.PersonajePlayer.moveChar(1, 0);
		}
		else if(MiDireccion == 0)
		{
			AventuraManager.PersonajePlayer.moveChar(0, 1);
		}
		else if(MiDireccion == 2)
		{
			AventuraManager.PersonajePlayer.moveChar(0, -1);
		}
		else
		{
			GameObject.Find("Character").GetComponent<CharacterTexture>().DirectionTexture(0, 0);
		}
	}
	
	/// <summary>
	/// "CAMINANDO" sets a frame time of 0.1 and "IDLE" sets 0.2; any other state keeps the previous
	/// timing but is still stored.
	/// </summary>
	void CambiarSprites(string Estado)
	{
		if(Estado == "CAMINANDO")
		{
			Sprites.FinContadorSprites = 0.1f;
		}
		else if(Estado == "IDLE")
		{
			Sprites.FinContadorSprites = 0.2f;
		}
		Sprites.EstadoPersonaje = Estado;
	}
}

/*
 * Takes an in-game photo when this object is clicked. It hides itself, plays a shutter sound and,
 * after rendering, copies the whole screen into a texture. That texture is shown on a
 * FotoCapturada prefab in front of camara1, encoded to PNG in JuegoManager.PublicarCapturaPantalla
 * and kept in JuegoManager.TexturaCapturaPantalla. After 1.5 seconds, Destruir removes the photo,
 * restores this object's scale and opens a publish alert. CargarScreenShot instead loads
 * Screenshot.png from beside the data folder onto this object.
 */
using UnityEngine;
using System.Collections;

public class CapturarPantalla : MonoBehaviour {
	
	private int count = 0;
	public GameObject Fotografia;
	
	void OnMouseDown()
	{
		// Fotografia stays set from instantiation until Destruir destroys it, so clicks made
		// meanwhile are ignored.
		if(Fotografia == null)
		{
			// Scaling to zero keeps this button out of the captured image.
			transform.localScale = new Vector3(0f,0f,0f);
			SoundsManager.PlayEffect("Shutter");
			StartCoroutine(ScreenshotEncode());
		}
	}
	
	IEnumerator CargarScreenShot(float espera)
	{
	    string path = Application.dataPath;
		Debug.Log("********** PATH es : "+path);
		// The path is cut back to the parent folder, for example "/a/b/Data" becomes "/a/b".
		path = path.Substring(0, path.LastIndexOf('/'));
		Debug.Log("********** PATH Sub es : "+path);
		path = "file://"+path+"/Screenshot.png";
        yield return new WaitForSeconds(espera); 
		WWW www = new WWW(path);
		print(path);
		
		yield return www;   		
		
		// The 1x1 size is a placeholder; LoadImageIntoTexture resizes the texture to the image.
		Texture2D Screenshot = new Texture2D(1, 1, TextureFormat.RGBA32, false);
		www.LoadImageIntoTexture(Screenshot);
		
		transform.localScale = new Vector3(15f,10f,10f);
		transform.renderer.material.mainTexture = Screenshot;
	}
	
	IEnumerator ScreenshotEncode()
	{
		 // wait for graphics to render
		 yield return new WaitForEndOfFrame();
	
		 // create a texture to pass to encoding
		 Texture2D texture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
		
		 // put buffer into texture
		 texture.ReadPixels(new Rect(0f, 0f, Screen.width, Screen.height), 0, 0);
		 yield return new WaitForEndOfFrame();
		 texture.Apply();
		 yield return new WaitForEndOfFrame();
		
		// split the process up--ReadPixels() and the GetPixels() call inside of the encoder are both pretty heavy
		 yield return 0;
		
		Fotografia = (GameObject)Instantiate(Resources.Load("Prefabs/Otros/FotoCapturada"), new Vector3(JuegoManager.camara1.transform.position.x,JuegoManager.camara1.transform.position.y,10f),Quaternion.Euler(90f, 180f, 0f));
		
		Fotografia.transform.Find("Foto").renderer.material.mainTexture = texture;
		
		byte[] bytes = texture.EncodeToPNG();
		
		JuegoManager.PublicarCapturaPantalla = bytes;
		// The previous photo's texture is released before this one takes its place.
		Destroy(JuegoManager.TexturaCapturaPantalla);
		JuegoManager.TexturaCapturaPantalla = texture;
		
		count++;
		
		Fotografia.transform.Find("Foto").animation.Play("GuardarFoto");
		StartCoroutine(Destruir(1.5f));
	}
	
	IEnumerator Destruir(float tiempo)
	{
		yield return new WaitForSeconds(tiempo); 
		
		Destroy(Fotografia);
		
		// This restores the scale that was zeroed on click.
		transform.localScale = new Vector3(1.074142f,1.074142f,1.074142f);
		
		Vector3 Pos = new Vector3(JuegoManager.camara1.transform.position.x,JuegoManager.camara1.transform.position.y,1f);
		
		// An object named "CapturarInfo" opens the "PantallaInfo" alert; any other name opens
		// "Pantalla".
		if(transform.name == "CapturarInfo")
		{
			Alert.AlertFbPublicar("PantallaInfo",1,Pos, -1);
		}
		else
		{
			Alert.AlertFbPublicar("Pantalla",1,Pos, -1);
		}
	}
}

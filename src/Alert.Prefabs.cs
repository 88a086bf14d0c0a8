using UnityEngine;

/// <summary>
/// The rest of the alerts: each is a copy of its prefab, Resources/Alertas/&lt;name&gt;, placed in front
/// of the camera or where the caller says, with its texts set.
/// </summary>
public partial class Alert : MonoBehaviour
{
	/// <summary>The pre-battle alert being filled.</summary>
	public static GameObject AlertCombatesPartido;
	/// <summary>
	/// Input on the new alerts, and on the menu buttons (VolverMenu.CanPush, the same flag): closed while
	/// a screen fills, opened by its "ActivarPulsado" clip.
	/// </summary>
	public static bool PuedoPulsarBotonAlertasNuevas
	{
		get { return VolverMenu.CanPush; }
		set { VolverMenu.CanPush = value; }
	}

	/// <summary>Makes the pre-battle alert of that kind the one to fill: the object "AlertCombatesPartido&lt;kind&gt;".</summary>
	public static void DefineEnemigo(string tipo)
	{
		AlertCombatesPartido = GameObject.Find("AlertCombatesPartido" + tipo);
	}

	/// <summary>
	/// Makes the object wait n clips ("Esperar") before the ones queued after it. The animated parts of
	/// the alert screens carry this script, whose ActivarPulsado their last clip calls.
	/// </summary>
	public static void WaitAnimation(GameObject obj, int n)
	{
		obj.GetComponent<Alert>();
		for (int i = 0; i < n; i++)
			obj.animation.PlayQueued("Esperar", QueueMode.CompleteOthers);
	}

	/// <summary>The event of the "ActivarPulsado" clip: the screen is ready, input opens.</summary>
	void ActivarPulsado()
	{
		PuedoPulsarBotonAlertasNuevas = true;
	}

	/// <summary>A new alert from its prefab, at the position and named after it.</summary>
	static GameObject CrearAlerta(string nombre, Vector3 posicion)
	{
		GameObject alerta = (GameObject)Instantiate(Resources.Load("Alertas/" + nombre), posicion, Quaternion.Euler(0f, 0f, 0f));
		alerta.name = nombre;
		return alerta;
	}

	/// <summary>In front of the main camera, at depth 1.</summary>
	static Vector3 DelanteDeCamara()
	{
		return new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, 1f);
	}

	/// <summary>The "challenge achieved" alert: its title, the challenge's name, the points and the word after them.</summary>
	public static void showAlertDesafio(string titulo, string nombre, string puntos, string sufijo)
	{
		GameObject alerta = CrearAlerta("AlertDesafio", DelanteDeCamara());
		PonerTexto(alerta, "Titulo", titulo);
		PonerTexto(alerta, "Nombre", nombre);
		PonerTexto(alerta, "Puntos", puntos);
		PonerTexto(alerta, "Sufijo", sufijo);
	}

	public static void showAlert(string texto)
	{
		PonerTexto(CrearAlerta("AlertSimple", DelanteDeCamara()), "Texto", texto);
	}

	/// <summary>"Buying": shown while the store answers.</summary>
	public static void showAlertEsperaCompra()
	{
		PonerTexto(CrearAlerta("AlertasEsperaCompra", DelanteDeCamara()), "Texto", IdiomaManager.GetText("EsperaCompra"));
	}

	public static void HideAlertEsperaCompra()
	{
		Destroy(GameObject.Find("AlertasEsperaCompra"));
	}

	/// <summary>The invitation to sign in to Facebook: the text given, or the one about what it opens.</summary>
	public static void AlertFbInicio(int tipo, Vector3 posicion, bool a, string texto, bool b)
	{
		GameObject alerta = CrearAlerta("AlertFbInicio", posicion);
		PonerTexto(alerta, "Texto", texto != "" ? texto : IdiomaManager.GetText("ConsigueAcceso"));
		PonerTexto(alerta, "BotonSi/Texto", IdiomaManager.GetText("FBSi"));
		PonerTexto(alerta, "BotonNo/Texto", IdiomaManager.GetText("FBNo"));
	}

	/// <summary>The new pet in that team slot: its image, name and level.</summary>
	public static void AlertNewZoneCaptured(int slot, Vector3 posicion)
	{
		pet nuevo = UsersManager.Player.Pets[slot];
		GameObject alerta = CrearAlerta("AlertNewZoneCaptured", posicion);
		alerta.transform.Find("Imagen").renderer.material.mainTexture = (Texture2D)Resources.Load("Pets/" + nuevo.id_pet);
		PonerTexto(alerta, "Nombre", nuevo.Name);
		PonerTexto(alerta, "Nivel", IdiomaManager.GetText("Nivel") + " " + nuevo.level);
	}

	/// <summary>
	/// The "share this" alert: an item (kind "Objeto", the item's id) or the photo just taken ("Pantalla",
	/// or "PantallaInfo" from the pet info screen), with the question and its Share / Skip buttons.
	/// </summary>
	public static void AlertFbPublicar(string tipo, int id, Vector3 posicion, int n)
	{
		GameObject alerta = CrearAlerta("AlertFbPublicar", posicion);
		bool objeto = tipo == "Objeto";
		alerta.transform.Find("Imagen").renderer.material.mainTexture = objeto ? (Texture2D)Resources.Load("Objetos/" + id) : JuegoManager.TexturaCapturaPantalla;
		PonerTexto(alerta, "Texto", IdiomaManager.GetText(objeto ? "PublicarObjeto" : "PublicarPantalla"));
		PonerTexto(alerta, "BotonSi/Texto", IdiomaManager.GetText("PFBSi"));
		PonerTexto(alerta, "BotonNo/Texto", IdiomaManager.GetText("PFBNo"));
	}

	static void PonerTexto(GameObject alerta, string hijo, string texto)
	{
		alerta.transform.Find(hijo).GetComponent<TextMesh>().text = texto;
	}

	/// <summary>The alert asking to rate the game: the question and the words of its two buttons.</summary>
	public static void showAlertRateApp()
	{
		GameObject alerta = CrearAlerta("AlertRateApp", DelanteDeCamara());
		foreach (string texto in new[] { "ValoraRate", "SiRate", "NoRate" })
			PonerTexto(alerta, texto, IdiomaManager.GetText(texto));
	}

	/// <summary>The new-zone alert at the position: its title and the zone's name (the ZONA&lt;n&gt; text).</summary>
	public static void AlertNewZoneNew(int zona, Vector3 posicion)
	{
		GameObject alerta = CrearAlerta("AlertNewZone", posicion);
		PonerTexto(alerta, "Titulo", IdiomaManager.GetText("NewZoneTitulo"));
		PonerTexto(alerta, "Zona", IdiomaManager.GetText("ZONA" + zona));
	}
}

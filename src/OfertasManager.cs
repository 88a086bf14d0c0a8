using UnityEngine;
using System.Collections;

/// <summary>
/// The offers, from Resources/Ofertas.xml (keyed 0, 1, …), and the steps done of each, saved in PlayerPrefs.
/// </summary>
public class OfertasManager
{
	/// <summary>The offer shown.</summary>
	public static int OfertaActual;
	public static Oferta[] Ofertas = new Oferta[0];

	/// <summary>Reads the offers and the steps saved of each.</summary>
	public static void LoadOfertas()
	{
		Hashtable datos = LoadXml.LeerXML2("Ofertas");
		Ofertas = new Oferta[datos.Count];
		for (int i = 0; i < Ofertas.Length; i++)
		{
			Hashtable oferta = (Hashtable)datos[i.ToString()];
			Ofertas[i] = new Oferta();
			Ofertas[i].Premio = (int)oferta["Premio"];
			ArrayList urls = (ArrayList)oferta["Url"];
			for (int paso = 0; paso < 3; paso++)
			{
				Ofertas[i].Url[paso] = (string)urls[paso];
				Ofertas[i].Activas[paso] = PlayerPrefs.GetInt("Oferta" + i + "Paso" + paso, 1) == 1;
			}
		}
	}

	public static void SaveEstados()
	{
		for (int i = 0; i < Ofertas.Length; i++)
			for (int paso = 0; paso < 3; paso++)
				PlayerPrefs.SetInt("Oferta" + i + "Paso" + paso, Ofertas[i].Activas[paso] ? 1 : 0);
	}

	/// <summary>Gives the offer's diamonds once all its steps are done, and saves.</summary>
	public static void AnadeOferta(Oferta oferta)
	{
		if (!oferta.OfertaBloqueada())
		{
			UsersManager.Player.Fichas += oferta.Premio;
			JuegoManager.ActualizarHud();
			UsersManager.guardaPlayerGamePref();
			SaveEstados();
		}
	}
}

/*
 * Holds the zone now in play as static state: its map array, its tile texture cache and the map id
 * offset, all taken from one of the Zona classes. RecargarSiEsZonanueva finds the zone of a map
 * and stores it in AventuraManager.ZonaActual. On a zone change it also posts an explore action
 * through Facebook, preloads the zone and shows the rate-app and new-zone alerts. PreloadMapas
 * gives back lost key items, records the zone and swaps in that zone's data. DameMapa then finds a
 * map by id minus the offset, so the map's zone has to be preloaded first.
 */
using UnityEngine;
using P31RestKit;
using Prime31;
public class Mapas : MonoBehaviour
{
	/// <summary>
	/// 0 is the zone before any preload, so a map of any other zone counts as new on the first
	/// check.
	/// </summary>
	private static int UltimaZona = 0;
	/// <summary>
	/// Size only of the initial Maps array; PreloadMapas replaces the array with the zone's own.
	/// </summary>
	public static int MaximoNumeroMapas=32;
	/// <summary>
	/// Textures gets this many slots plus two, so tile texture ids run from 0 to 251.
	/// </summary>
	private static int MaximoNumeroTilesEnUnMapa=250;
    /// <summary>
    /// Only compares; UltimaZona changes in PreloadMapas.
    /// </summary>
    public static bool ComprobarSiEsZonanueva(int IdMapa)
    {
        int ZonaIdD = ZonesManager.GetIdZona(IdMapa);
        if (ZonaIdD != UltimaZona)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
	public static void RecargarSiEsZonanueva(int IdMapa)
	{
        Debug.Log("RecargarSiEsZonanueva "+IdMapa);
		int ZonaIdD = ZonesManager.GetIdZona (IdMapa);
        // Set on every call, even when the zone has not changed.
        AventuraManager.ZonaActual = ZonaIdD;
		if (ZonaIdD != UltimaZona)
		{
            Debug.Log("RecargarSiEsZonanueva PreloadMapas");
			// The callback only logs the error or the result, and PreloadMapas runs right after
			// without depending on it.
			Facebook.instance.graphRequest("/me/adventureofterapets:explore?zone=http://www.studio.example/terapets2/zone-"+ZonaIdD+".html", HTTPVerb.POST , delegate(string error, object obj) {
                Debug.Log("graphRequest");
			    if( error != null )
			         Debug.Log( "ERROR COGER DATOS" + error );
			     else
			     {
			     Debug.Log("RESULT LOGGER");
				     ResultLogger.logObject( obj );
			     }
			 });
			PreloadMapas (ZonaIdD);
			Alert.showAlertRateApp ();
			Vector3 createPos = JuegoManager.Aventura_Position;
            // Changes a copy: Vector3 is a struct, so JuegoManager.Aventura_Position keeps its z.
            createPos.z=1;
			Alert.AlertNewZoneNew(ZonaIdD,createPos);
           
		}
	}
	/// <summary>
	/// Gives back the key items lost on the way to the zone: one for each of reference zones 1,
	/// 33, 32 and 28 whose Needed value the zone's is past.
	/// </summary>
	public static void ComprovamosSiHemosPerdidoAlgo(int zona)
	{
			// Each comparison that holds gives back its item, so a zone past several reference
			// zones gives back every key item lost on the way.
			if(ZonesManager.getZonaWithID(zona).Needed>ZonesManager.getZonaWithID(1).Needed)
			{
				// Checked first so an item the player still holds is not added a second time.
				if(!UsersManager.Player.TieneObjeto(1))
				{
						UsersManager.Player.AddObject(1);
				}
			}
			if(ZonesManager.getZonaWithID(zona).Needed>ZonesManager.getZonaWithID(33).Needed)
			{
				if(!UsersManager.Player.TieneObjeto(24))
				{
						UsersManager.Player.AddObject(24);
				}
			}
			if(ZonesManager.getZonaWithID(zona).Needed>ZonesManager.getZonaWithID(32).Needed)
			{
				if(!UsersManager.Player.TieneObjeto(302))
				{
						UsersManager.Player.AddObject(302);
				}
			}
			if(ZonesManager.getZonaWithID(zona).Needed>ZonesManager.getZonaWithID(28).Needed)
			{
				if(!UsersManager.Player.TieneObjeto(25))
				{
						UsersManager.Player.AddObject(25);
				}
			}

	}
    public static  void PreloadMapas(int zona)
    {

		// Runs before UltimaZona is updated, with the new zone's Needed value.
		ComprovamosSiHemosPerdidoAlgo (zona);
		UltimaZona = zona;
		// Zones 1 through 33 each have a branch. Any other value matches none and leaves the
		// previous zone's Maps, Textures and DesfaseMapa in place, while UltimaZona still changes.
		// The arrays are taken by reference, so the textures Mapa loads go into that Zona class's
		// own array.
		if (zona == 30) {
						Zona30.CargarMapas ();
						DesfaseMapa = Zona30.DesfaseMapa;
						Maps = Zona30.Maps;
						Textures = Zona30.Textures;
				} else if (zona == 1) {
						Zona1.CargarMapas ();
						DesfaseMapa = Zona1.DesfaseMapa;
						Maps = Zona1.Maps;
						Textures = Zona1.Textures;
				} 
			else if(zona==2) {
				Zona2.CargarMapas ();
				DesfaseMapa = Zona2.DesfaseMapa;
				Maps=Zona2.Maps;
				Textures=Zona2.Textures;
			} 
			else if(zona==3) {
				Zona3.CargarMapas ();
				DesfaseMapa = Zona3.DesfaseMapa;
				Maps=Zona3.Maps;
				Textures=Zona3.Textures;
			} 
			else if(zona==4) {
				Zona4.CargarMapas ();
				DesfaseMapa = Zona4.DesfaseMapa;
				Maps=Zona4.Maps;
				Textures=Zona4.Textures;
			} 
			else if(zona==19) {
				Zona19.CargarMapas ();
				DesfaseMapa = Zona19.DesfaseMapa;
				Maps=Zona19.Maps;
				Textures=Zona19.Textures;
			} 
			else if(zona==5) {
				Zona5.CargarMapas ();
				DesfaseMapa = Zona5.DesfaseMapa;
				Maps=Zona5.Maps;
				Textures=Zona5.Textures;
			} 
			else if(zona==20) {
				Zona20.CargarMapas ();
				DesfaseMapa = Zona20.DesfaseMapa;
				Maps=Zona20.Maps;
				Textures=Zona20.Textures;
			} 
			else if(zona==6) {
				Zona6.CargarMapas ();
				DesfaseMapa = Zona6.DesfaseMapa;
				Maps=Zona6.Maps;
				Textures=Zona6.Textures;
			} 
			else if(zona==28) {
				Zona28.CargarMapas ();
				DesfaseMapa = Zona28.DesfaseMapa;
				Maps=Zona28.Maps;
				Textures=Zona28.Textures;
			} 
			else if(zona==7) {
				Zona7.CargarMapas ();
				DesfaseMapa = Zona7.DesfaseMapa;
				Maps=Zona7.Maps;
				Textures=Zona7.Textures;
			} 
			else if(zona==21) {
				Zona21.CargarMapas ();
				DesfaseMapa = Zona21.DesfaseMapa;
				Maps=Zona21.Maps;
				Textures=Zona21.Textures;
			} 
			else if(zona==8) {
				Zona8.CargarMapas ();
				DesfaseMapa = Zona8.DesfaseMapa;
				Maps=Zona8.Maps;
				Textures=Zona8.Textures;
			} 
			else if(zona==27) {
				Zona27.CargarMapas ();
				DesfaseMapa = Zona27.DesfaseMapa;
				Maps=Zona27.Maps;
				Textures=Zona27.Textures;
			} 
			else if(zona==9) {
				Zona9.CargarMapas ();
				DesfaseMapa = Zona9.DesfaseMapa;
				Maps=Zona9.Maps;
				Textures=Zona9.Textures;
			} 
			else if(zona==22) {
				Zona22.CargarMapas ();
				DesfaseMapa = Zona22.DesfaseMapa;
				Maps=Zona22.Maps;
				Textures=Zona22.Textures;
			} 
			else if(zona==10) {
				Zona10.CargarMapas ();
				DesfaseMapa = Zona10.DesfaseMapa;
				Maps=Zona10.Maps;
				Textures=Zona10.Textures;
			} 
			else if(zona==11) {
				Zona11.CargarMapas ();
				DesfaseMapa = Zona11.DesfaseMapa;
				Maps=Zona11.Maps;
				Textures=Zona11.Textures;
			} 
			else if(zona==23) {
				Zona23.CargarMapas ();
				DesfaseMapa = Zona23.DesfaseMapa;
				Maps=Zona23.Maps;
				Textures=Zona23.Textures;
			} 
			else if(zona==12) {
				Zona12.CargarMapas ();
				DesfaseMapa = Zona12.DesfaseMapa;
				Maps=Zona12.Maps;
				Textures=Zona12.Textures;
			} 
			else if(zona==29) {
				Zona29.CargarMapas ();
				DesfaseMapa = Zona29.DesfaseMapa;
				Maps=Zona29.Maps;
				Textures=Zona29.Textures;
			} 
			else if(zona==13) {
				Zona13.CargarMapas ();
				DesfaseMapa = Zona13.DesfaseMapa;
				Maps=Zona13.Maps;
				Textures=Zona13.Textures;
			} 
			else if(zona==24) {
				Zona24.CargarMapas ();
				DesfaseMapa = Zona24.DesfaseMapa;
				Maps=Zona24.Maps;
				Textures=Zona24.Textures;
			} 
			else if(zona==14) {
				Zona14.CargarMapas ();
				DesfaseMapa = Zona14.DesfaseMapa;
				Maps=Zona14.Maps;
				Textures=Zona14.Textures;
			} 
			else if(zona==15) {
				Zona15.CargarMapas ();
				DesfaseMapa = Zona15.DesfaseMapa;
				Maps=Zona15.Maps;
				Textures=Zona15.Textures;
			} 
			else if(zona==25) {
				Zona25.CargarMapas ();
				DesfaseMapa = Zona25.DesfaseMapa;
				Maps=Zona25.Maps;
				Textures=Zona25.Textures;
			} 
			else if(zona==16) {
				Zona16.CargarMapas ();
				DesfaseMapa = Zona16.DesfaseMapa;
				Maps=Zona16.Maps;
				Textures=Zona16.Textures;
			} 
			else if(zona==17) {
				Zona17.CargarMapas ();
				DesfaseMapa = Zona17.DesfaseMapa;
				Maps=Zona17.Maps;
				Textures=Zona17.Textures;
			} 
			else if(zona==18) {
				Zona18.CargarMapas ();
				DesfaseMapa = Zona18.DesfaseMapa;
				Maps=Zona18.Maps;
				Textures=Zona18.Textures;
			} 
			else if(zona==26) {
				Zona26.CargarMapas ();
				DesfaseMapa = Zona26.DesfaseMapa;
				Maps=Zona26.Maps;
				Textures=Zona26.Textures;
			} 
		    else if(zona==31) {
				Zona31.CargarMapas ();
				DesfaseMapa = Zona31.DesfaseMapa;
				Maps=Zona31.Maps;
				Textures=Zona31.Textures;
			} 
		    else if(zona==32) {
				Zona32.CargarMapas ();
				DesfaseMapa = Zona32.DesfaseMapa;
				Maps=Zona32.Maps;
				Textures=Zona32.Textures;
			} 
			else if(zona==33) {
				Zona33.CargarMapas ();
				DesfaseMapa = Zona33.DesfaseMapa;
				Maps=Zona33.Maps;
				Textures=Zona33.Textures;
			} 
	}
    
	/// <summary>
	/// The slot is the map id minus DesfaseMapa: with DesfaseMapa 40, map 45 is Maps[5].
	/// </summary>
	private static Mapa[] Maps = new Mapa[MaximoNumeroMapas];

	/// <summary>
	/// Shared texture cache indexed by tile texture id and filled by Mapa.LoadTexturesNecesarias.
	/// </summary>
	public static Texture2D[] Textures = new Texture2D[MaximoNumeroTilesEnUnMapa+2];
    private static int DesfaseMapa = 0;
	public static Mapa DameMapa(int IdMapa)
	{


           // A map id below the offset or past the end of the zone's array throws
           // IndexOutOfRangeException.
           return Maps[IdMapa - DesfaseMapa];

	}

	public static void CompHemosPerdidoAlgo(int IdMapa)
	{
        // Gives item 1 for maps above 21 when the player lacks it: map 22 gets it, map 21 does
        // not.
        if ((IdMapa > 21) && !UsersManager.Player.TieneObjeto(1))
        {
            UsersManager.Player.AddObject(1);
        }
	}

}

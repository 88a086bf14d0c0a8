/*
 * Keeps one map as a grid of Tile and paints a window of it onto a fixed pool of cell GameObjects
 * shared with the CeldasMouseDown component on the scene object "FondoTiles". The window is
 * VisibleAncho by VisibleAlto cells starting at DesfaseX, DesfaseY in Tiles. PintarMapa sets each
 * cell's ground and decoration materials from the shared Mapas.Textures cache, which
 * LoadTexturesNecesarias fills on demand, and spawns enemies and items as children named
 * "ObjetoPintado". BorrarObjetos destroys those children again on the enemy and item cells of the
 * current window.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Mapa : MonoBehaviour
{
    public Tile[,] Tiles;
    public GameObject[] ObjetosTiles = new GameObject[AventuraManager.DefaultVisibleAncho * AventuraManager.DefaultVisibleAlto];
    public int Id, Ancho, Alto, VisibleAncho, VisibleAlto, DesfaseX, DesfaseY, ZonaId, NumeroTiles;

    public GameObject FondoTiles;

    public int X, Y, Imagen, Caminable, X2, Y2;
    public Texture2D Imagen2;
    public int Caminable2;
    /// <summary>
    /// Zone of the map painted last, and the texture folder used while painting; -1 until the first
    /// PintarMapa.
    /// </summary>
    static public int LastZonaId = -1;
    /// <summary>
    /// Tiles is not filled here. The scene needs an object named "FondoTiles" with a
    /// CeldasMouseDown component, or GetComponent is called on the null Find result and throws;
    /// ObjetosTiles then becomes that component's own array.
    /// </summary>
    public Mapa(int Id, int Ancho, int Alto, int VisibleAncho, int VisibleAlto, int NumeroTiles, int ZonaId)
    {
        this.Id = Id;
        this.Ancho = Ancho; this.Alto = Alto;
        this.FondoTiles = GameObject.Find("FondoTiles");
        this.NumeroTiles = NumeroTiles;
        this.VisibleAncho = VisibleAncho;
        this.VisibleAlto = VisibleAlto;
        this.ObjetosTiles = FondoTiles.GetComponent<CeldasMouseDown>().ObjetosTiles;
        this.ZonaId = ZonaId;
    }

    static public Hashtable ArrayMapaXml = new Hashtable();

    public void BorrarObjetos(){
         for (int x = 0; x < VisibleAncho; x++)
            {
                for (int y = 0; y < VisibleAlto; y++)
                {
                   	// Checks the window coordinate, not px and py, so the shifted window must lie
                   	// inside Tiles: DesfaseX + VisibleAncho <= Ancho and DesfaseY + VisibleAlto <=
                   	// Alto.
                   	if (x < 0 || y < 0 || x >= Ancho || y >= Alto)
	                   {
	                    continue;
	                   }
	               
		                    int px=x + DesfaseX;
		                    int py=y + DesfaseY;
		                    if ((Tiles[px,py].TipoObjeto == "Enemigo" || Tiles[px,py].TipoObjeto == "Enemigo Final") || Tiles[px,py].TipoObjeto == "Objeto")
		                    {
		                        // Cells are stored row by row: with VisibleAncho 10, cell (3, 2)
		                        // is 3 + 2 * 10 = 23.
		                        GameObject t = ObjetosTiles[x + y * VisibleAncho];
		                         if (t.transform.Find("ObjetoPintado") != null)
		                         {
		                             Destroy(t.transform.Find("ObjetoPintado").gameObject);
		                         }
		                    }
		                
                }
            }

    }

     public void LoadTexturesNecesarias(int MapasZonaId, int IdTextura)
    {

        // Cached by id only, so an entry is right only for the zone whose Textures array Mapas
        // holds now. A missing resource leaves null and is looked up again on the next call. Zone
        // 5, id 12 loads "Tiles/TexturasTiles/5/Tile_12", and id 0 is the transparent texture used
        // for empty decoration.
        if (Mapas.Textures[IdTextura] == null)
        {
            if (IdTextura != 0)
            {
                Mapas.Textures[IdTextura] = Resources.Load("Tiles/TexturasTiles/"+MapasZonaId+"/Tile_" + IdTextura) as Texture2D;

            }
            else
            {
                Mapas.Textures[IdTextura] = Resources.Load("trns") as Texture2D;

            }
        }
       
    }

	public void PintarMapa(bool PrecargadoYA = false)
	{

		// The zone comes from the map Id through ZonesManager, not from the ZonaId field, and it
		// is stored before any texture is loaded.
		int ZonaIdD = ZonesManager.GetIdZona (Id);
		LastZonaId = ZonaIdD;

		LoadTexturesNecesarias(LastZonaId, 0);

            for (int x = 0; x < VisibleAncho; x++)
            {
                for (int y = 0; y < VisibleAlto; y++)
                {

                    if (x < 0 || y < 0 || x >= Ancho || y >= Alto)
                    {
                        continue;
                    }
                    
                    int px = x + DesfaseX;
                    int py = y + DesfaseY;
                    Tile t = Tiles[px, py];
                    
                    if (t.TipoObjeto == "Enemigo")
                    {
                        GameObject go = ObjetosTiles[x + y * VisibleAncho];
                        GameObject Malo= CrearPersonaje.CrearMalos(new Vector3(go.transform.position.x, go.transform.position.y, go.transform.position.z-1), "Normal", 0, t.CaracteristicasObjeto);
                        Malo.transform.parent = go.transform;
                        Malo.name = "ObjetoPintado";
                        // Marked unwalkable so ObjetoMapa.moveChar refuses steps onto the enemy;
                        // the child's name lets BorrarObjetos find and destroy it.
                        t.Caminable = false;
                    }
                    if (t.TipoObjeto == "Enemigo Final")
                    {
                        // When TileActivo reports this cell, the tile is set to "NO", so later
                        // paints and BorrarObjetos skip it.
                        if(AventuraManager.TileActivo(Id, px, py)) {
                            t.TipoObjeto = "NO";
                        } else {
	                        GameObject go = ObjetosTiles[x + y * VisibleAncho];
	                        // Fields 1 and 2 of the returned strings are parsed as ints; fewer
	                        // than three fields or non-numeric text throws.
	                        string[] enemFinal=UsersManager.CargarCadenaEnemigoFinal(t.CaracteristicasObjeto);
	                        GameObject Malo=CrearPersonaje.CrearMalos(new Vector3(go.transform.position.x, go.transform.position.y, go.transform.position.z - 1), "Final", int.Parse(enemFinal[1]), int.Parse(enemFinal[2]));
	                        Malo.transform.parent = go.transform;
	                        Malo.name = "ObjetoPintado";
	                        t.Caminable = false;
                        }
                    }
                    if (t.TipoObjeto == "Objeto")
                    {
                     if (AventuraManager.TileActivo(Id, px, py))
                     {
                         t.TipoObjeto = "NO";
                     } else {
                        Debug.Log("Pinto un Objeto" + t.CaracteristicasObjeto);
                       // An item id of 0 is replaced by one drawn from the zone and stored in the
                       // tile, so later repaints show the same item.
                       if(t.CaracteristicasObjeto==0)
                       {
                           t.CaracteristicasObjeto=ZonesManager.getZonaWithID(ZonaIdD).DameObjetoDeZonaEnInt();
                       }
                        GameObject go = ObjetosTiles[x + y * VisibleAncho];
                       // Items reuse the enemy prefab at half scale with the texture
                       // "Objetos/<id>", placed half a unit lower on z than the cell.
                       GameObject Objeto = (GameObject)Instantiate(Resources.Load("Tiles/Enemigo"), new Vector3(go.transform.position.x, go.transform.position.y, go.transform.position.z-0.5f),Quaternion.Euler(90,180,0));
                       Objeto.transform.localScale=new Vector3(Objeto.transform.localScale.x*0.5f,Objeto.transform.localScale.y*0.5f,Objeto.transform.localScale.z*0.5f);
                        Objeto.renderer.materials[0].mainTexture=Resources.Load("Objetos/"+t.CaracteristicasObjeto) as Texture2D;
                        Objeto.transform.parent = go.transform;
                        Objeto.name = "ObjetoPintado";
                     }
                    }

                        LoadTexturesNecesarias(LastZonaId, t.Tipo);
                        ObjetosTiles[x + y * VisibleAncho].renderer.materials[0].mainTexture = Mapas.Textures[t.Tipo];
                        // Material 0 takes the ground texture and material 1 the decoration, with
                        // decoration 0 drawn transparent, so each cell renderer needs at least two
                        // materials.
                        if (t.TipoDecoracion == 0)
                        {
                            ObjetosTiles[x + y * VisibleAncho].renderer.materials[1].mainTexture = Mapas.Textures[0];
                        }
                        else
                        {
                            LoadTexturesNecesarias(LastZonaId, t.TipoDecoracion);
                            ObjetosTiles[x + y * VisibleAncho].renderer.materials[1].mainTexture = Mapas.Textures[t.TipoDecoracion];
                        }
                 

                }
            }

        


	}
	public void BorrarMapaObjetos()
	{
		      for (int x = -1; x < VisibleAncho; x++)
            {
                for (int y = -1; y < VisibleAlto; y++)
                {
                    
                    if (x < 0 || y < 0 || x >= Ancho || y >= Alto)
                    {
                        continue;
                    }

                }
            }
	}
}

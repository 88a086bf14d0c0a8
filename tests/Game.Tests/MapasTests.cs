/*
 * Tests of how Mapas loads the maps of a zone and paints them onto the window cells named
 * FondoTiles/CeldaX_Y. RecargarSiEsZonanueva loads a zone and raises the new-zone and rate alerts,
 * DameMapa hands back a Mapa, PintarMapa places tiles and objects, and BorrarObjetos clears the
 * objects one frame later. PlayerPrefs keys TileActivo_map_x_y mark tiles as used before loading,
 * and the player's object list shows which key items a zone change gives back. xUnit builds a new
 * instance for each test, so the constructor's StartGame runs before every one.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Map 1 (zone 30) is 10 x 8 shown from tile (1, 1): window cell (x, y) is tile (x + 1, y + 1).</summary>
public class MapasTests : GameTest
{
    public MapasTests() { StartGame(); }

    /// <summary>
    /// Builds the cell name from window coordinates, so Celda(2, 2) finds FondoTiles/Celda2_2.
    /// </summary>
    static Transform Celda(int x, int y) { return GameObject.Find("FondoTiles/Celda" + x + "_" + y).transform; }

    /// <summary>The texture of what is painted on the window cell, or null when nothing is.</summary>
    static string Pintado(int x, int y, string parte = "")
    {
        // Enumerating a Transform goes over its direct children only, and the first child named
        // ObjetoPintado is taken.
        Transform p = Celda(x, y).Cast<Transform>().FirstOrDefault(c => c.name == "ObjetoPintado");
        // With parte empty the painted object's own texture is read; otherwise the texture of its
        // named child, such as Malo.
        return p == null ? null : (parte == "" ? p : p.Find(parte)).renderer.material.mainTexture.name;
    }

    /// <summary>
    /// Counts every scene object with that name, so a second alert raised by a reload would show up
    /// as 2.
    /// </summary>
    static int Alertas(string nombre) { return Scene.Objects.Count(o => o.name == nombre); }

    [Fact]
    public void EnteringANewZoneLoadsItsMapsAndPaintingPlacesWhatTheyHold()
    {
        // Loading map 1 makes zone 30 current and raises both alerts, whose texts are read back.
        Mapas.RecargarSiEsZonanueva(1);
        Assert.Equal(30, AventuraManager.ZonaActual);
        Assert.Equal(("NEW AREA", "First Area"), (Text("AlertNewZone/Titulo"), Text("AlertNewZone/Zona")));
        Assert.Equal("Rate this application to help improve the game.", Text("AlertRateApp/ValoraRate"));

        Mapa mapa = Mapas.DameMapa(1);
        mapa.PintarMapa();
        // By the class rule, window cell (0, 0) is tile (1, 1) and cell (8, 6) is tile (9, 7);
        // each cell holds two materials.
        Material[] suelo = Celda(0, 0).renderer.materials, borde = Celda(8, 6).renderer.materials;
        Assert.Equal(new[] { "Tile_2", "trns", "Tile_1", "Tile_5" }, new[] { suelo[0], suelo[1], borde[0], borde[1] }.Select(m => m.mainTexture.name));
        // Cell (2, 2) is tile (3, 3), which holds an enemy, so that tile is expected to be not
        // walkable below.
        Assert.Equal(("0_1", "0_2", "2_1", "5"), (Pintado(2, 2, "Malo"), Pintado(5, 1, "Malo"), Pintado(7, 0, "Malo"), Pintado(4, 5)));
        Assert.Equal(new Vector3(2f, -2f, -1f), Celda(2, 2).Find("ObjetoPintado").position);
        Assert.False(mapa.Tiles[3, 3].Caminable);

        mapa.BorrarObjetos();
        // The removal shows only on the next frame, so the check waits one frame.
        Frames(1);
        // Cell (1, 4) is the zero-numbered item checked in a later test, and it is cleared too.
        Assert.All(new[] { Pintado(2, 2), Pintado(5, 1), Pintado(7, 0), Pintado(1, 4), Pintado(4, 5) }, Assert.Null);
    }

    [Fact]
    public void AnotherMapOfTheSameZoneReloadsNothing()
    {
        Mapas.RecargarSiEsZonanueva(1100);
        Mapa primero = Mapas.DameMapa(1100);
        // Texture 0 is the same trns texture that the painted cells above use as their second
        // material.
        Assert.Equal(new[] { "trns", "Tile_1", "Tile_4" }, new[] { Mapas.Textures[0], Mapas.Textures[1], Mapas.Textures[4] }.Select(t => t.name));

        // 1101 counts as the same zone as 1100, so the reload keeps the same Mapa instance and
        // raises no second alert, while 300 counts as a new zone.
        Assert.False(Mapas.ComprobarSiEsZonanueva(1101));
        Mapas.RecargarSiEsZonanueva(1101);
        Assert.Same(primero, Mapas.DameMapa(1100));
        Assert.Equal((1, 1), (Alertas("AlertNewZone"), Alertas("AlertRateApp")));
        Assert.True(Mapas.ComprobarSiEsZonanueva(300));
    }

    [Fact]
    public void AUsedUpFinalEnemyOrItemIsNotPainted()
    {
        // Tiles (8, 1) and (5, 6) are window cells (7, 0) and (4, 5); marking them used leaves
        // them unpainted with TipoObjeto set to NO, while the enemy on tile (3, 3) is still
        // painted.
        PlayerPrefs.SetInt("TileActivo_1_8_1", 1);
        PlayerPrefs.SetInt("TileActivo_1_5_6", 1);
        Mapas.RecargarSiEsZonanueva(1);
        Mapa mapa = Mapas.DameMapa(1);
        mapa.PintarMapa();

        Assert.Equal((null, null, "0_1"), (Pintado(7, 0), Pintado(4, 5), Pintado(2, 2, "Malo")));
        Assert.Equal(("NO", "NO"), (mapa.Tiles[8, 1].TipoObjeto, mapa.Tiles[5, 6].TipoObjeto));
    }

    [Fact]
    public void AnItemNumberedZeroTakesOneOfItsZoneAndKeepsIt()
    {
        Mapas.RecargarSiEsZonanueva(1);
        Mapa mapa = Mapas.DameMapa(1);
        mapa.PintarMapa();
        // Tile (2, 5) is window cell (1, 4); its number is drawn from 2 to 4 and stored on the
        // tile, so a repaint shows the same texture.
        int numero = mapa.Tiles[2, 5].CaracteristicasObjeto;

        Assert.Contains(numero, new[] { 2, 3, 4 });
        Assert.Equal(numero.ToString(), Pintado(1, 4));
        mapa.BorrarObjetos();
        Frames(1);
        mapa.PintarMapa();
        Assert.Equal(numero.ToString(), Pintado(1, 4));
    }

    /// <summary>
    /// Map 1 gives nothing back, map 20 returns objects 24, 302 and 25, and map 300 also returns
    /// object 1, without a duplicate when the player already has it.
    /// </summary>
    [Theory]
    [InlineData(1, false, new int[0])]
    [InlineData(20, false, new[] { 24, 302, 25 })]
    [InlineData(300, false, new[] { 1, 24, 302, 25 })]
    [InlineData(300, true, new[] { 1, 24, 302, 25 })]
    public void EnteringAZoneBeyondTheFirstGivesBackTheLostKeyItems(int mapa, bool tenia, int[] objetos)
    {
        if (tenia) UsersManager.Player.AddObject(1);
        Mapas.RecargarSiEsZonanueva(mapa);
        Assert.Equal(objetos, UsersManager.Player.Objetos);
    }

    [Fact]
    public void OnlyAMapPastTheFirstOnesGivesBackItemOne()
    {
        // Map 21 gives nothing back; map 22 gives object 1, and map 400 does not add it a second
        // time.
        Mapas.CompHemosPerdidoAlgo(21);
        Assert.Empty(UsersManager.Player.Objetos);
        Mapas.CompHemosPerdidoAlgo(22);
        Mapas.CompHemosPerdidoAlgo(400);
        Assert.Equal(new[] { 1 }, UsersManager.Player.Objetos);
    }
}

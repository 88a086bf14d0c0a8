/*
 * Tests of the menu buttons (VolverMenu), the market screen and the offer alert, each driving
 * buttons by sending OnMouseDown to their components and reading the screen, texts and PlayerPrefs
 * back. The first test depends on order: VolverMenu.CanPush keeps buttons dead until the
 * after-battle alert has run for some frames and Alert.PuedoPulsarBotonAlertasNuevas turns true.
 * The market tests show that the items offered follow the current zone, including one restored
 * from the saved map after a restart. The offer tests walk the three steps of an offer, and only
 * the last open step gives the reward.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    /// <summary>
    /// Finds the button by its path and fires OnMouseDown through SendMessage, as a click would.
    /// </summary>
    static void Pulsar(string nombre) { GameObject.Find(nombre).GetComponent<VolverMenu>().SendMessage("OnMouseDown"); }

    [Fact]
    public void MenuButtonsWaitForTheResultScreenToOpenInput()
    {
        StartGame();
        // With CanPush false, the first two presses leave the screen at Batalla.
        VolverMenu.CanPush = false;
        JuegoManager.Pantalla = "Batalla";
        Pulsar("IrAlMenu");
        Pulsar("IrAlTienda");
        Assert.Equal("Batalla", JuegoManager.Pantalla);

        UsersManager.Player.Pets[0] = PetsManager.DameMascota(1);
        UsersManager.Player.Pets[1] = PetsManager.DameMascota(2);
        Alert.RellenarAlertAfterBatalla(true);
        // Five frames are not enough, so a press still does nothing; only the frame after that
        // lets the buttons work.
        Frames(5);
        Pulsar("IrAlTienda");
        Assert.Equal("Batalla", JuegoManager.Pantalla);
        Frames(1);
        Assert.True(Alert.PuedoPulsarBotonAlertasNuevas);

        // Once the buttons work, IrAlTienda leads to Aventura and IrAlMenu to Menu, which plays
        // the intro song; after 60 frames the camera rests at Menu_Position.
        Pulsar("IrAlTienda");
        Assert.Equal("Aventura", JuegoManager.Pantalla);
        Pulsar("IrAlMenu");
        Assert.Equal("Menu", JuegoManager.Pantalla);
        Assert.Contains("TerapetsSongIntro", GameObject.Find("SoundsManager").GetComponent<AudioSource>().played);
        Frames(60);
        Assert.Equal(JuegoManager.Menu_Position, Camera.main.transform.position);

        // A loss alert sets CanPush false again, so IrAlTienda2 does nothing until 10 frames have
        // passed and then leads to Batalla.
        Alert.RellenarAlertAfterBatallaLose(false);
        Assert.False(VolverMenu.CanPush);
        Pulsar("IrAlTienda2");
        Assert.Equal("Menu", JuegoManager.Pantalla);
        Frames(10);
        Pulsar("IrAlTienda2");
        Assert.Equal("Batalla", JuegoManager.Pantalla);
    }

    [Fact]
    public void MultiplayerAsksTheMatchmakerOnlyWhenSignedIn()
    {
        StartGame();
        // The request list is cleared so that only this test's matchmaker calls are counted.
        GameCenterMultiplayerBinding.requests.Clear();
        UsersManager.Player.victorias = 25;
        // The first press uses the default GameCenter state, and the second has an alias but no
        // availability; both only log the not-signed-in line, so it appears twice and no request
        // is made.
        Pulsar("IrAlMultijugador");
        GameCenterBinding.available = false;
        GameCenterBinding.signedInAlias = "Ana";
        Pulsar("IrAlMultijugador");
        Assert.Empty(GameCenterMultiplayerBinding.requests);
        Assert.Equal(2, Debug.lines.Count(l => l == "No estas autentificado en GameCenter"));

        GameCenterBinding.available = true;
        Pulsar("IrAlMultijugador");
        Assert.Equal("2-2 group 3 attributes 0", GameCenterMultiplayerBinding.requests.Single());
    }

    [Fact]
    public void MarketShowsTheItemsOfTheCurrentZoneAndEmptiesTheSlotsPastThem()
    {
        StartGame();
        Pulsar("IrAlMercado");
        // At start the zone is 30, so the title uses ZONA30 and slot Objeto3 holds object 4.
        Assert.Equal("Market " + IdiomaManager.GetText("ZONA30"), Text("Mercado/Titulo"));
        Assert.Equal(IdiomaManager.GetText("OBJECT_TITLE_4"), Text("Mercado/Objeto3/Nombre"));

        // After moving to map 300 the market shows zone 2, object 3 sits in slot Objeto2, and slot
        // Objeto3, past that zone's list, gets an empty name and no texture.
        Mapas.RecargarSiEsZonanueva(300);
        Pulsar("IrAlMercado");
        Assert.Equal("Mercado", JuegoManager.Pantalla);
        Assert.True(JuegoManager.Move);
        Assert.Equal("Market " + IdiomaManager.GetText("ZONA2"), Text("Mercado/Titulo"));
        Assert.Equal(IdiomaManager.GetText("OBJECT_TITLE_3"), Text("Mercado/Objeto2/Nombre"));
        Assert.Equal(("", null), (Text("Mercado/Objeto3/Nombre"), GameObject.Find("Mercado/Objeto3").renderer.material.mainTexture));
    }

    [Fact]
    public void AfterARestartTheMarketOpensOnTheZoneOfTheSavedMap()
    {
        // Saved map 1100 lies in zone 10, so after the restart the market title uses ZONA10.
        PlayerPrefs.SetInt("Terapets2MapaActual", 1100);
        StartGame();
        Pulsar("IrAlMercado");
        Assert.Equal("Market " + IdiomaManager.GetText("ZONA10"), Text("Mercado/Titulo"));
    }

    static GameObject Boton(string nombre)
    {
        GameObject boton = GameObject.Find("AlertOfertas/AlertRect/" + nombre);
        boton.GetComponent<BotonesOferta>();
        return boton;
    }

    [Fact]
    public void OfferStepsOpenTheirAddressMarkSaveAndTheLastGivesTheReward()
    {
        StartGame();
        OfertasManager.OfertaActual = 1;
        // Boton1 is placed at y 5 so that the press can be seen copied to its shadow while Btn1
        // moves to y 1000.
        GameObject.Find("AlertOfertas/AlertRect/Boton1").transform.position = new Vector3(0f, 5f, 0f);

        // Pressing step 1 opens the offer's address, moves Btn1 to y 1000 and saves the step, so
        // reloading shows the first entry of Activas as false and the other two as true.
        Boton("Btn1").SendMessage("OnMouseDown");
        Assert.Equal(5f, GameObject.Find("AlertOfertas/AlertRect/Boton1Sombra").transform.position.y);
        Assert.Equal(1000f, GameObject.Find("AlertOfertas/AlertRect/Btn1").transform.position.y);
        Assert.Contains("OpenURL http://www.example.com/ofertas/juego2", Debug.lines);
        OfertasManager.LoadOfertas();
        Assert.Equal(new[] { false, true, true }, OfertasManager.Ofertas[1].Activas);

        // Step 3 pressed while step 2 is still open shows the ConsigueAcceso text, gives no chips,
        // and the alert stays after a frame.
        Boton("Btn3").SendMessage("OnMouseDown");
        Assert.Equal(IdiomaManager.GetText("ConsigueAcceso"), Text("AlertFbInicio/Texto"));
        Assert.Equal(0, UsersManager.Player.Fichas);
        Scene.Frame();
        Assert.Contains(Scene.Objects, o => o.name == "AlertOfertas");

        // Step 2 ends the offer: 50 chips are given and shown in HubDiamDats, the alert's children
        // are removed, and the offer no longer counts as blocked.
        Boton("Btn2").SendMessage("OnMouseDown");
        Scene.Frame();
        Assert.Equal(50, UsersManager.Player.Fichas);
        Assert.Equal("50", Text("HubDiamDats"));
        Assert.Equal(0, GameObject.Find("AlertOfertas").transform.childCount);
        Assert.False(OfertasManager.Ofertas[1].OfertaBloqueada());
    }

    [Fact]
    public void AnOfferWithStepsToDoGivesNothingAndExitCloses()
    {
        StartGame();
        // With only the second entry of Activas cleared, adding offer 0 gives no chips.
        OfertasManager.Ofertas[0].Activas[1] = false;
        OfertasManager.AnadeOferta(OfertasManager.Ofertas[0]);
        Assert.Equal(0, UsersManager.Player.Fichas);

        // Exit takes AlertRect out of the alert after a frame, while AlertOfertas itself stays in
        // the scene.
        Boton("BtnExit").SendMessage("OnMouseDown");
        Scene.Frame();
        Assert.DoesNotContain(Scene.Objects.Single(o => o.name == "AlertOfertas").transform.Cast<Transform>(), t => t.name == "AlertRect");
    }
}

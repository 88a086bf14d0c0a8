/*
 * Drives the message receiver on the object BattleManagerObject with SendMessage, as the store,
 * offer-wall and match code would. Each message is checked for what it changes in the player and
 * what it saves to PlayerPrefs under "Player". The checks also cover what it shows on the hub and
 * in alerts, and which analytics events it logs to FlurryAndroid. The constructor starts the game
 * and clears the recorded events first, so each test sees only its own.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BattleManagerObjectTests : GameTest
{
    readonly GameObject manager;

    public BattleManagerObjectTests()
    {
        StartGame();
        FlurryAndroid.events.Clear();
        manager = GameObject.Find("BattleManagerObject");
        // The result is not kept. As StartGame does for JuegoManager, the component is asked for
        // once so the object carries it before any message is sent.
        manager.GetComponent<BattleManagerObjectSC>();
    }

    /// <summary>
    /// Counts live scene objects with the given name.
    /// </summary>
    static int Alertas(string nombre) { return Scene.Objects.Count(o => o.name == nombre); }

    [Fact]
    public void APurchaseAddsItsDiamondsAndARefundTakesThemBack()
    {
        manager.SendMessage("showAlertEsperaCompra");
        // diamantes3 adds 127 diamonds to an empty balance. The waiting alert opened just before
        // is gone once the next frame runs.
        manager.SendMessage("PurchaseSucc", "diamantes3");
        Scene.Frame();

        Assert.Equal(127, UsersManager.Player.Fichas);
        Assert.Equal(0, Alertas("AlertasEsperaCompra"));
        Assert.Equal(IdiomaManager.GetText("PurchaseSucces") + " - 127", Text("AlertSimple/Texto"));
        Assert.Equal("127", Text("HubDiamDats"));
        // The new balance is already saved: loading the stored player gives 127.
        Assert.Equal(127, Jugador.Cargar(PlayerPrefs.GetString("Player")).Fichas);
        Assert.Equal((3.99f, 1), (Estadisticas.DineroGastado, Estadisticas.NumeroVecesComprado));
        // With no earlier purchase, the logged time since the last one is -1; the second purchase
        // logs 0.
        Assert.Contains("TiempoUltimaCompra=-1,", Debug.lines.Single(l => l.StartsWith("logEvent Compra")));
        manager.SendMessage("PurchaseSucc", "diamantes1");
        Assert.Contains("TiempoUltimaCompra=0,", Debug.lines.Last(l => l.StartsWith("logEvent Compra")));

        // The refund takes back what diamantes3 gave. The balance of 127 plus the 33 from
        // diamantes1 makes 160, and 160 minus 127 leaves 33.
        manager.SendMessage("PurchaseRefund", "diamantes3");
        Assert.Equal(33, UsersManager.Player.Fichas);
        Assert.Equal("33", Text("HubDiamDats"));
        Assert.Equal(1, Estadisticas.NumeroVecesComprado);
        Assert.Equal(new[] { "Compra", "Compra", "Refund" }, FlurryAndroid.events);
    }

    [Fact]
    public void ThePurchaseCheckAnswersUnpaidUnlessATestPaysAndAFailedCheckIsAPurchaseError()
    {
        // A check that is not answered as paid counts as a failed purchase: no diamonds, an error
        // alert and a single PurchaseError event.
        manager.SendMessage("LoadUrl", "https://store.example.com/check/diamantes1");
        Scene.Frame();
        Assert.Equal(0, UsersManager.Player.Fichas);
        Assert.Equal(IdiomaManager.GetText("PurchaseError"), Text("AlertSimple/Texto"));
        Assert.Equal("PurchaseError", FlurryAndroid.events.Single());

        // Once the check is set to answer paid for diamantes1, the same address gives its 33
        // diamonds.
        PurchaseCheck.AnswerPaidForTest("diamantes1");
        manager.SendMessage("LoadUrl", "https://store.example.com/check/diamantes1");
        Scene.Frame();
        Assert.Equal(33, UsersManager.Player.Fichas);
    }

    [Fact]
    public void UnknownProductsCancelsAndEmptyOfferWallAmountsGiveNothing()
    {
        // An unknown product gives nothing but still logs a Compra event, and a cancel logs
        // PurchaseCancel.
        manager.SendMessage("PurchaseSucc", "otro");
        manager.SendMessage("PurchaseCancel", "cancelada");
        // An offer-wall amount of 0 logs a Tapjoy event but adds and spends nothing. An amount of
        // 15 adds 15 diamonds and spends the same 15.
        manager.SendMessage("PurchaseSuccTapJoy", 0);
        Assert.Equal(0, UsersManager.Player.Fichas);
        Assert.Equal(0, TapjoyAndroid.spent);

        manager.SendMessage("PurchaseSuccTapJoy", 15);
        Assert.Equal(15, UsersManager.Player.Fichas);
        Assert.Equal(15, TapjoyAndroid.spent);
        Assert.Equal(new[] { "Compra", "PurchaseCancel", "Tapjoy", "Tapjoy" }, FlurryAndroid.events);
        // The base class does not reset TapjoyAndroid.spent, so the test sets it back to 0 itself.
        TapjoyAndroid.spent = 0;
    }

    [Fact]
    public void AddPetPutsTheNewPetInTheTeamAndShowsIt()
    {
        // Pet 3 goes into team slot 0 at level 5, with full PS and its starting attacks. Its
        // library flag is saved, and its name shows on the team, info, library and capture
        // screens.
        manager.SendMessage("addPet", 3);

        pet nuevo = UsersManager.Player.Pets[0];
        Assert.Equal((3, 5), (nuevo.id_pet, nuevo.level));
        Assert.Equal(nuevo.TOTAL_PS, nuevo.PS);
        Assert.Equal(new[] { 14, 1, 0, 0 }, nuevo.Ataques);
        Assert.True(Jugador.Cargar(PlayerPrefs.GetString("Player")).BiblioPets[3]);
        Assert.Equal("5", Text("Equipo/Pet1/NivelPet"));
        Assert.Equal("Hojita", Text("InfoPet/Nombre"));
        Assert.Equal("Hojita", Text("Biblioteca/Pet3/Nombre"));
        Assert.Equal("Hojita", Text("AlertNewZoneCaptured/Nombre"));
        // The camera moves to the pet info screen, and the flag records that it was entered from
        // the team.
        Assert.Equal(JuegoManager.InfoPet_Position, Camera.main.transform.position);
        Assert.True(BiblioManager.EntraDesdeEquip);
    }

    [Fact]
    public void ItemsDiamondsAndCoinsAreGivenShownAndSaved()
    {
        manager.SendMessage("addItem", 7);
        manager.SendMessage("AddDiamonds", 5);
        manager.SendMessage("AddTeraCoins", 40);

        Jugador guardado = Jugador.Cargar(PlayerPrefs.GetString("Player"));
        Assert.Equal(new[] { 7 }, guardado.Objetos);
        Assert.Equal((5, 40), (guardado.Fichas, guardado.dinero));
        Assert.Equal("7", GameObject.Find("AlertFbPublicar/Imagen").renderer.material.mainTexture.name);
        Assert.Equal(("5", "40"), (Text("HubDiamDats"), Text("HubDineroDats")));
        Assert.Contains(Scene.Objects, o => o.name == "AlertSimple" && o.transform.Find("Texto").GetComponent<TextMesh>().text == "RECEIBED TERACOINS: 40");
    }

    [Fact]
    public void SwitchingMapSavesACellLoadsTheZoneAndPaintsTheMap()
    {
        // Switching to map 1 saves an entry cell, whose X is checked only against the range 1 to
        // 14. It also saves the map number, loads the map's zone and paints the map's objects on
        // the scene's tiles.
        manager.SendMessage("RecargarSiEsZonanueva", 1);

        Assert.InRange(PlayerPrefs.GetInt("Terapets2CeldaX"), 1, 14);
        Assert.Equal(1, PlayerPrefs.GetInt("Terapets2MapaActual"));
        Assert.Contains(Scene.Objects, o => o.name == "AlertSimple" && o.transform.Find("Texto").GetComponent<TextMesh>().text == "SWITCH TO MAP 1");
        Assert.Equal(30, AventuraManager.ZonaActual);
        Assert.Equal(1, AventuraManager.MiMapa.Id);
        Assert.Equal("0_1", GameObject.Find("FondoTiles/Celda2_2/ObjetoPintado/Malo").renderer.material.mainTexture.name);
        Assert.Equal("Tile_2", GameObject.Find("FondoTiles/Celda0_0").renderer.materials[0].mainTexture.name);
    }

    [Fact]
    public void MatchDataBecomesTheOpponent()
    {
        // The current player gets a new name, record and pet, then is saved. The saved string is
        // sent back as match data, so the opponent should come out matching it.
        JuegoManager.TipoDePersona = "Chica";
        UsersManager.Player.Nombre = "Rival";
        UsersManager.Player.victorias = 8;
        UsersManager.Player.Pets[0] = PetsManager.DameMascota(2);
        UsersManager.guardaPlayerGamePref();
        manager.SendMessage("LoadData", System.Text.Encoding.UTF8.GetBytes(PlayerPrefs.GetString("Player")));

        Assert.Equal(("Rival", 8, 2), (BattleManager.Player2.Nombre, BattleManager.Player2.victorias, BattleManager.Player2.Pets[0].id_pet));
        // The opponent's character string is built from the character type with every part at 1,
        // and the zone type switches to multiplayer.
        Assert.Equal("Chica-1-1-1-1-1-1", BattleManager.Player2.CadenaPersonaje);
        Assert.Equal("multiplayer", BattleManager.tipozona);
    }
}

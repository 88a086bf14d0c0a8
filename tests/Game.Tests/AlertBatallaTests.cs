/*
 * Checks the pre-battle and after-battle alerts that Alert fills from the player, from the rival
 * in BattleManager and from the wild pet in Zona, and also checks the tint helper
 * pet.CambiarColor. The constructor starts the game and sets a fixed team: slot 0 at 30 of 120 PS,
 * slot 2 at 0 PS and slot 1 empty. It also sets a rival with one pet at full health.
 * BattleManager.tipozona picks which rival panel is filled: fight, multiplayer or explore. Each
 * test reads the filled texts, textures and bar scales, and the queued animations recorded on each
 * object.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AlertBatallaTests : GameTest
{
    /// <summary>
    /// Builds a catalog pet at the given level, with experience set to what that level needs, the
    /// given current and total PS and an affinity of 50.
    /// </summary>
    static pet Mascota(int id, int level, int ps, int total)
    {
        pet p = PetsManager.DameMascota(id);
        p.level = level;
        p.exp = pet.ExpNivel(level);
        p.PS = ps;
        p.TOTAL_PS = total;
        p.Afinidad = 50;
        return p;
    }

    /// <summary>
    /// Looks up a child of the pre-battle alert by its path below the alert's root.
    /// </summary>
    static Transform Alerta(string path) { return GameObject.Find("AlertCombatesPartidoNuevo").transform.Find(path); }

    public AlertBatallaTests()
    {
        StartGame();
        GameCenterBinding.signedInAlias = "Ana";
        UsersManager.Player.Pets[0] = Mascota(1, 5, 30, 120);
        // Slot 1 is left empty, so the panels have a filled slot, an empty slot and a slot with a
        // pet at 0 PS to show.
        UsersManager.Player.Pets[2] = Mascota(2, 8, 0, 80);
        // Only library entries 1 and 2 are set. The wild pet in the explore test has id 4, which
        // is why it is reported as not owned.
        UsersManager.Player.BiblioPets[1] = UsersManager.Player.BiblioPets[2] = true;
        UsersManager.Player.victorias = 12;
        UsersManager.Player.combates = 20;
        UsersManager.Player.Fichas = 7;
        BattleManager.Player2 = new Jugador();
        BattleManager.Player2.Pets[0] = Mascota(4, 6, 60, 60);
    }

    [Fact]
    public void PreBattleFightShowsBothTeamsAndOpensInputAtTheEnd()
    {
        BattleManager.tipozona = "fight";
        GameObject enemigo = GameObject.Find("Enemigo");
        enemigo.transform.Find("Malo").renderer.material.mainTexture = (Texture2D)Resources.Load("Texturas/Malos/Normal/Mal7");

        // The alert is filled twice, with a frame after each fill. The facing check below holds
        // only if the second fill does not flip the rival back.
        Alert.RellenarAlertCombatesPartidoNuevo("Normal", Objeto2: enemigo);
        Scene.Frame();
        Alert.RellenarAlertCombatesPartidoNuevo("Normal", Objeto2: enemigo);
        Scene.Frame();

        // Right after filling, taps on the alert are blocked; they open only after the 60 frames
        // run at the end.
        Assert.False(Alert.PuedoPulsarBotonAlertasNuevas);
        // The fixture's 12 victories in 20 fights give the text "12/20".
        Assert.Equal("12/20", Alerta("Player1/FondoTextos/NumeroVictorias").GetComponent<TextMesh>().text);
        Assert.Equal("2", Alerta("Player1/FondoTextos/NumeroPets").GetComponent<TextMesh>().text);
        Assert.Equal("Ana", Alerta("Player1/NombreUsuario").GetComponent<TextMesh>().text);
        Assert.Equal("Mal2", Alerta("Player2Fight/Personaje2").renderer.material.mainTexture.name);
        Assert.Equal("6", Alerta("Player2Fight/Pet1/NivelPet").GetComponent<TextMesh>().text);
        Assert.True(Alerta("Player2Fight/Pet1/PetBatalla").localScale.x < 0, "the rival faces left after every fill");
        // The rival has no second pet, so that slot's level text stays empty.
        Assert.Equal("", Alerta("Player2Fight/Pet2/NivelPet").GetComponent<TextMesh>().text);
        Assert.Equal("Stop", Alerta("Borrarme/Pelo").animation.record.Last());
        // The green bar scales to the PS ratio: 30 of 120 gives 0.25.
        Assert.Equal(0.25f, Alerta("Player1/Pet1/BarrasNegras/PadreVerde").localScale.x);
        // The waiting animations queued in between are filtered out, so only the last two real
        // steps are compared.
        Assert.Equal(new[] { "Queue Player1Good", "Queue ActivarPulsado" }, Alerta("Player1/Pet1").animation.record.Where(r => r != "Queue Esperar").TakeLast(2));

        Frames(60);
        Assert.True(Alert.PuedoPulsarBotonAlertasNuevas);
    }

    [Fact]
    public void PreBattleMultiplayerShowsTheOpponentAndItsCharacter()
    {
        // The name, record and character string set on Player2 are what the multiplayer panel
        // shows.
        BattleManager.tipozona = "multiplayer";
        BattleManager.Player2.Nombre = "Rival";
        BattleManager.Player2.victorias = 4;
        BattleManager.Player2.combates = 9;
        BattleManager.Player2.CadenaPersonaje = "Chica-2-3-1-1-2-1";

        Alert.RellenarAlertCombatesPartidoNuevo("Normal");
        Scene.Frame();

        Assert.Equal("Rival", Alerta("Player2Fight/NombreUsuario").GetComponent<TextMesh>().text);
        Assert.Equal("4/9", Alerta("Player2Fight/FondoTextos/NumeroVictorias").GetComponent<TextMesh>().text);
        // The opponent's look is built from its character string onto child objects, so the hair
        // and the body carry separate textures.
        Assert.Equal("0_3", Alerta("Player2Fight/Personaje2/Borrarme2/Pelo").renderer.material.mainTexture.name);
        Assert.Equal("trns", Alerta("Player2Fight/Personaje2").renderer.material.mainTexture.name);
    }

    [Fact]
    public void PreBattleExploreShowsTheWildPet()
    {
        BattleManager.tipozona = "explore";
        // The explore panel reads the wild pet from Zona.PetZonaRespaldo instead of from Player2;
        // here that is the rival's pet with id 4.
        Zona.PetZonaRespaldo = BattleManager.Player2.Pets[0];

        // No frame runs here, so the explore panel is already filled when the call returns.
        Alert.RellenarAlertCombatesPartidoNuevo("Normal");

        Assert.Equal("Chispa", Alerta("Player2Explore/NombrePet1").GetComponent<TextMesh>().text);
        Assert.Equal("4", Alerta("Player2Explore/PetBatalla1").renderer.material.mainTexture.name);
        Assert.Equal("9", Alerta("Player2Explore/Tipo2").renderer.material.mainTexture.name);
        Assert.Equal(IdiomaManager.GetText("NoTienePet"), Alerta("Player2Explore/TienesPetDescrip").GetComponent<TextMesh>().text);
        Assert.Equal("2", Alerta("Player2Explore/Rareza").renderer.material.mainTexture.name);
        Assert.Equal("Queue ActivarPulsado", Alerta("Player2Explore").animation.record.Last());
    }

    [Fact]
    public void WinScreenFillsTheSlotsAndQueuesTheBanner()
    {
        // The screen is moved away from the origin, so the camera check at the end shows the
        // camera was sent to the screen's position.
        Transform pantalla = GameObject.Find("AlertAfterCombat").transform;
        pantalla.position = new Vector3(100f, 50f, 0f);

        Alert.RellenarAlertAfterBatalla(true);

        Assert.Equal("12/20", pantalla.Find("Player1/Ranking").GetComponent<TextMesh>().text);
        Assert.Equal("5", pantalla.Find("Player1/Pet1/NivelPet").GetComponent<TextMesh>().text);
        // Slot 3 holds the pet at 0 PS, so its green bar has zero width.
        Assert.Equal(0f, pantalla.Find("Player1/Pet3/BarrasNegras/PadreVerde").localScale.x);
        // Slot 2 is empty: it shows the texture named empty and a blue bar of zero width.
        Assert.Equal("empty", pantalla.Find("Player1/Pet2/PetBatalla").renderer.material.mainTexture.name);
        Assert.Equal(0f, pantalla.Find("Player1/Pet2/BarrasNegras/PadreAzul").localScale.x);
        Assert.Equal("Queue AnimacionFinal3", pantalla.Find("Player1/Pet3").animation.record.Last());
        // The win banner's last two queued steps are its own animation, then the step that reopens
        // input.
        Assert.Equal(new[] { "Queue Youwin", "Queue ActivarPulsado" }, pantalla.Find("PadreYouWin/yOUwIN").animation.record.TakeLast(2));
        Assert.Equal((100f, 50f), (Camera.main.transform.position.x, Camera.main.transform.position.y));
    }

    [Fact]
    public void LoseScreenFadesTheSlotsAndPricesTheHeal()
    {
        Alert.RellenarAlertAfterBatallaLose(false);

        Transform pantalla = GameObject.Find("AlertAfterCombatLose").transform;
        Assert.Equal(IdiomaManager.GetText("CuraInmediata"), pantalla.Find("BotonCurarAhora/Texto").GetComponent<TextMesh>().text);
        Assert.Equal("9", pantalla.Find("BotonCurarAhora/Precio").GetComponent<TextMesh>().text);
        Assert.Equal(IdiomaManager.GetText("IrAlHospital"), pantalla.Find("BotonIrHospital/Texto").GetComponent<TextMesh>().text);
        // Right after filling, the pet image is fully transparent.
        Assert.Equal(0f, pantalla.Find("Player1/Pet1/PetBatalla").renderer.material.color.a);
        Assert.Equal("Queue PetLose", pantalla.Find("Player1/Pet1").animation.record.Last());
        // The lose banner is queued second to last; one more step follows it.
        Assert.Equal("Queue Youlose", pantalla.Find("PadreYouWin/yOUwIN").animation.record.SkipLast(1).Last());
    }

    [Fact]
    public void CambiarColorTintsACopyFullyOrHalfway()
    {
        Texture2D blanca = (Texture2D)Resources.Load("Caras/1");
        Color rojo = new Color(1f, 0f, 0f, 1f);

        // Both calls tint the same white texture. The full tint gives pure red, and the half tint
        // gives each channel the midpoint between white and red, which is (1, 0.5, 0.5).
        Color completo = pet.CambiarColor(blanca, rojo, true).GetPixels()[0];
        Color medio = pet.CambiarColor(blanca, rojo, false).GetPixels()[0];

        Assert.Equal((1f, 0f, 0f, 1f), (completo.r, completo.g, completo.b, completo.a));
        Assert.Equal((1f, 0.5f, 0.5f), (medio.r, medio.g, medio.b));
        // The source texture stays white, so the tint goes to a returned copy.
        Assert.Equal(1f, blanca.GetPixels()[0].g);
    }
}

/*
 * Checks the story and menu buttons: the character choice on the story screen, the restart menu, a
 * Simon button and a button that lays out random character poses. A button is pressed by sending
 * OnMouseDown to its object after asking for its component. The effect is then read from the scene
 * on the same frame or the next.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BotonesHistoriaTests : GameTest
{
    [Theory]
    [InlineData("Chica")]
    [InlineData("Chico")]
    public void ChoosingTheCharacterTurnsToTheNextStoryPageAndTypesIt(string tipo)
    {
        StartGame();
        // The arrows are looked up so they exist in the scene, which lets the test check that the
        // choice removes them.
        GameObject.Find("FlechaChico");
        GameObject.Find("FlechaChica");
        GameObject boton = GameObject.Find("Historia1/Fondo/" + tipo);
        // Each choice has its own button component, picked by the tipo parameter.
        if (tipo == "Chica") boton.GetComponent<BotonChica>(); else boton.GetComponent<BotonChico>();

        boton.SendMessage("OnMouseDown");
        Scene.Frame();

        Assert.Equal(tipo, JuegoManager.TipoDePersona);
        Assert.DoesNotContain(Scene.Objects, o => o.name.StartsWith("Flecha"));
        // The choice jumps the story to page number 5, whose background is the texture Story6.
        Assert.Equal(5, GameObject.Find("Historia1").GetComponent<HistoriaManager>().HistoriaNum);
        Assert.Equal("Story6", GameObject.Find("Historia1/Fondo").renderer.material.mainTexture.name);
        // Once a character is chosen, neither choice button takes taps.
        Assert.False(GameObject.Find("Historia1/Fondo/Chica").GetComponent<BoxCollider>().enabled);
        Assert.False(GameObject.Find("Historia1/Fondo/Chico").GetComponent<BoxCollider>().enabled);
        // The page text is wrapped at 30 characters and typed two characters a frame. The first
        // frame shows 2, and Length / 2 more frames are enough for the whole page.
        string pagina = IdiomaManager.GetTextMulti("Historia5", 30);
        Assert.Equal(pagina.Substring(0, 2), Text("Historia1/Fondo/TextoHistoria"));
        Frames(pagina.Length / 2);
        Assert.Equal(pagina, Text("Historia1/Fondo/TextoHistoria"));
    }

    /// <summary>
    /// Presses a restart menu button by name.
    /// </summary>
    static void Pulsar(string nombre) { GameObject.Find(nombre).GetComponent<BotonReinicio>().SendMessage("OnMouseDown"); }

    [Fact]
    public void RestartMenuComesDownGoesUpAndRestartsANewGameKeepingTheDiamonds()
    {
        StartGame();
        UsersManager.Player.Fichas = 42;
        UsersManager.Player.combates = 7;
        UsersManager.Player.victorias = 3;
        UsersManager.guardaPlayerGamePref();
        // Values that a restart must reset or keep are set first: 42 diamonds, a record of 3 wins
        // in 7 fights, a skipped tutorial, the character objects and a painted map 1.
        GameObject.Find("FondoMenu/Vip/Vip_base").GetComponent<Button>().TutorialSkip = true;
        GameObject.Find("Character");
        GameObject.Find("PersonajeC");
        Mapas.RecargarSiEsZonanueva(1);
        AventuraManager.MiMapa = Mapas.DameMapa(1);
        AventuraManager.MiMapa.PintarMapa();
        Transform menu = GameObject.Find("ReiniciarMenu").transform;

        Pulsar("Reiniciar");
        // Reiniciar lowers the menu into view, and NoReinicio raises it back to y 12.
        Assert.Equal(1.135017f, menu.position.y);
        Pulsar("NoReinicio");
        Assert.Equal(12f, menu.position.y);
        Pulsar("Reiniciar");
        Pulsar("SiReinicio");
        Scene.Frame();

        Assert.False(GameObject.Find("FondoMenu/Vip/Vip_base").GetComponent<Button>().TutorialSkip);
        Assert.Equal(IdiomaManager.GetText("TituloTuto_1"), Text("DialogoTutorial/Titulo"));
        Assert.False(PlayerPrefs.HasKey("Player"));
        // The restart deletes the saved player and zeroes the record but keeps the 42 diamonds,
        // which show again on the hub.
        Assert.Equal((42, 0, 0), (UsersManager.Player.Fichas, UsersManager.Player.victorias, UsersManager.Player.combates));
        Assert.Equal("42", Text("HubDiamDats"));
        Assert.Equal(12f, menu.position.y);
        Assert.DoesNotContain(Scene.Objects, o => o.name == "Character" || o.name == "PersonajeC");
        Assert.Equal(0, ZonesManager.priVez);
        // The painted map objects are gone from the tiles, and the zone shows its first texture
        // again.
        Assert.DoesNotContain(GameObject.Find("FondoTiles/Celda2_2").transform.Cast<Transform>(), c => c.name == "ObjetoPintado");
        Assert.Equal("FirstZone", GameObject.Find("Aventura/Zona").renderer.material.mainTexture.name);
    }

    [Fact]
    public void ASimonButtonTellsWhichWasPressed()
    {
        GameObject boton = GameObject.Find("BotonS3");
        boton.GetComponent<BotonSimon>();
        // One frame runs before the tap.
        Scene.Frame();
        boton.SendMessage("OnMouseDown");

        // The Simon controller stores the pressed button's number as text.
        Assert.Equal("3", GameObject.Find("Simon").GetComponent<EscaparManager>().BotonClick);
    }

    [Fact]
    public void RandomCharacterButtonAddsRowsOfFourPosesAndClearsOnTheFifthTap()
    {
        GameObject boton = GameObject.Find("BotonTmpRand");
        boton.GetComponent<BotonTmpRand>();
        Transform padre = GameObject.Find("Padre").transform;

        // Each of the first four taps adds a row of four poses.
        for (int tap = 1; tap <= 4; tap++)
        {
            boton.SendMessage("OnMouseDown");
            Scene.Frame();
            Assert.Equal(4 * tap, padre.childCount);
        }
        // The fourth row holds children 12 to 15. Rows step down by 2 from y 2, so the fourth row
        // sits at 2 - 3 * 2 = -4.
        Transform[] fila = padre.Cast<Transform>().Skip(12).ToArray();
        Assert.All(fila, p => Assert.Equal(2f - 3 * 2f, p.position.y));
        // The four poses in a row take face textures whose names start with 0_ to 3_, and each
        // pose's clothes animation is stopped.
        Assert.Equal(new[] { "0_", "1_", "2_", "3_" }, fila.Select(p => p.Find("Cara").renderer.material.mainTexture.name.Substring(0, 2)));
        Assert.All(fila, p => Assert.Equal("Stop", p.Find("Ropa").animation.record.Last()));

        // The fifth tap clears the rows and lays out one new row at y 2.
        boton.SendMessage("OnMouseDown");
        Scene.Frame();
        Assert.Equal(4, padre.childCount);
        Assert.All(padre.Cast<Transform>(), p => Assert.Equal(2f, p.position.y));
    }
}

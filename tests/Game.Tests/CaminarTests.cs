/*
 * Checks walking on the adventure map with the on-screen joystick. Holding a button moves the
 * player's map cell and the character one tile at a time, turning the character to face that way.
 * The constructor loads map 1 and puts the player at cell 2, 2, with the character at the origin.
 * It also sets the movement flags and asks for the components that handle walking. Button 0 is up,
 * 1 right, 2 down and 3 left, with Y growing downward.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CaminarTests : GameTest
{
    readonly Transform personaje;

    public CaminarTests()
    {
        StartGame();
        Mapas.RecargarSiEsZonanueva(1);
        AventuraManager.MiMapa = Mapas.DameMapa(1);
        AventuraManager.PersonajePlayer = new ObjetoMapa(2, 2, "Personaje", null);
        JuegoManager.Pantalla = "ZonaAventura";
        BotonesZonaManager.Moviendo = false;
        MovePerson.Calcula = true;
        personaje = GameObject.Find("Character").transform;
        personaje.GetComponent<MovePerson>();
        GameObject.Find("Joystick").GetComponent<BotonesZonaManager>();
    }

    /// <summary>
    /// Reads the texture names of the four joystick buttons; a t suffix marks a pressed button.
    /// </summary>
    static string[] Botones() { return Enumerable.Range(0, 4).Select(i => GameObject.Find("Joystick/BotonJoystick" + i).renderer.material.mainTexture.name).ToArray(); }

    /// <summary>
    /// Points the input at an object, holds it and runs the given number of frames.
    /// </summary>
    static void Mantener(string objeto, int frames)
    {
        Input.pointed = GameObject.Find(objeto);
        Input.held = true;
        Frames(frames);
    }

    [Fact]
    public void HoldingAButtonStepsTileAfterTileThatWay()
    {
        Mantener("Joystick/BotonJoystick3", 1);
        Assert.Equal(new[] { "0t", "1t", "2t", "3t" }, Botones());

        // One tile takes nine frames of holding: X drops from 2 to 1, and the character moves one
        // unit left, facing left.
        Frames(8);
        Assert.Equal(1, AventuraManager.PersonajePlayer.X);
        Assert.Equal(new Vector3(-1f, 0f, 0f), personaje.position);
        Assert.Equal("Izquierda", personaje.renderer.material.mainTexture.name);

        Mantener("Joystick/BotonJoystick2", 8);
        // Holding down then moves Y from 2 to 3 and the character one unit down.
        Assert.Equal((1, 3), (AventuraManager.PersonajePlayer.X, AventuraManager.PersonajePlayer.Y));
        Assert.Equal(new Vector3(-1f, -1f, 0f), personaje.position);
    }

    [Fact]
    public void AMapSwitchPutsThePlayerOnTheEntryCellAndWalkingGoesOnThere()
    {
        GameObject manager = GameObject.Find("BattleManagerObject");
        manager.GetComponent<BattleManagerObjectSC>();
        // A map switch puts the player on that map's entry cell, 1, 1, and places the character on
        // that tile.
        manager.SendMessage("RecargarSiEsZonanueva", 20);
        Assert.Equal((1, 1), (AventuraManager.PersonajePlayer.X, AventuraManager.PersonajePlayer.Y));
        Assert.Equal(GameObject.Find("FondoTiles/Celda1_1").transform.position, personaje.position);

        Mantener("Joystick/BotonJoystick0", 9);
        Assert.Equal((1, 0), (AventuraManager.PersonajePlayer.X, AventuraManager.PersonajePlayer.Y));
        Assert.Equal(GameObject.Find("FondoTiles/Celda1_0").transform.position, personaje.position);
    }

    [Theory]
    [InlineData(2, 2, "Joystick/BotonJoystick1")]
    [InlineData(0, 0, "Joystick/BotonJoystick0")]
    public void TowardAWallOrTheMapsEdgeTheCharacterOnlyTurns(int x, int y, string boton)
    {
        // At 2, 2 the right side is blocked, and at 0, 0 moving up would leave the map. The cell
        // and position stay, and only the facing changes.
        AventuraManager.PersonajePlayer = new ObjetoMapa(x, y, "Personaje", null);
        Mantener(boton, 10);

        Assert.Equal((x, y), (AventuraManager.PersonajePlayer.X, AventuraManager.PersonajePlayer.Y));
        Assert.Equal(Vector3.zero, personaje.position);
        Assert.Equal(x == 2 ? "Derecha" : "Arriba", personaje.renderer.material.mainTexture.name);
    }

    [Fact]
    public void OffTheButtonsAtOnceReleasedAfterTheirTimes()
    {
        Mantener("Joystick/BotonJoystick0", 1);
        // Moving the pointer onto the tiles while holding releases all buttons at once.
        Mantener("FondoTiles", 1);
        Assert.Equal(new[] { "0", "1", "2", "3" }, Botones());

        Mantener("Joystick/BotonJoystick0", 1);
        // After letting go, the character stands still within 21 frames. The button keeps its
        // pressed look until 40 more frames pass.
        Input.held = false;
        Frames(21);
        Assert.Equal("Parado", personaje.renderer.material.mainTexture.name);
        Assert.Equal("0t", Botones()[0]);
        Frames(40);
        Assert.Equal("0", Botones()[0]);
    }

    [Fact]
    public void OnAnotherScreenOrWhileTheCameraMovesNothingHappens()
    {
        JuegoManager.Pantalla = "Menu";
        Mantener("Joystick/BotonJoystick3", 5);
        JuegoManager.Pantalla = "ZonaAventura";
        // The camera is sent on a slow move, so it is still moving during the five frames held
        // next.
        JuegoManager.MoveCamera(new Vector3(0f, 0f, -500f), 0.01f);
        Mantener("Joystick/BotonJoystick3", 5);

        // Neither hold pressed a button or moved the player from X 2.
        Assert.Equal("0", Botones()[0]);
        Assert.Equal(2, AventuraManager.PersonajePlayer.X);
    }
}

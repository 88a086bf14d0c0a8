/*
 * Tests of player data and pets: the language button resets the team and moves the camera to pet
 * selection, UsersManager saves a Jugador and reads it back as a new instance, PetsManager builds
 * pets from its data and turns numbers into labels, and the story screen shows the first team pet.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : GameTest
{
    [Fact]
    public void LanguageButtonSwitchesLanguageMakesTheTeamAndMovesTheCamera()
    {
        StartGame();
        UsersManager.Player.Pets[0] = PetsManager.DameMascota(3);
        // The press stores the language under LenguageType, changes the restart label, sets every
        // team slot to id 0, plays a sound and starts the camera toward SelectPet.
        GameObject.Find("it").GetComponent<BotonIdioma>().SendMessage("OnMouseDown");

        Assert.Equal("it", PlayerPrefs.GetString("LenguageType"));
        Assert.Equal("Si", Text("SiReiniciotxt"));
        Assert.All(UsersManager.Player.Pets, p => Assert.Equal(0, p.id_pet));
        Assert.Equal("SelectPet", JuegoManager.Pantalla);
        Assert.True(JuegoManager.Move);
        Assert.Contains("beepz", GameObject.Find("SoundsManager").GetComponent<AudioSource>().played);

        // A second press while the camera is still moving changes nothing, so the stored language
        // stays it.
        GameObject.Find("es").GetComponent<BotonIdioma>().SendMessage("OnMouseDown");
        Assert.Equal("it", PlayerPrefs.GetString("LenguageType"));

        // After 60 frames the move has ended exactly at Choose_Pet_Position.
        Frames(60);
        Assert.False(JuegoManager.Move);
        Assert.Equal(JuegoManager.Choose_Pet_Position, Camera.main.transform.position);
    }

    [Fact]
    public void ThePlayerIsSavedAndFoundAgain()
    {
        StartGame();
        Jugador nuevo = UsersManager.Player;
        Assert.Equal(0, nuevo.Fichas + nuevo.dinero + nuevo.victorias + nuevo.combates);
        Assert.All(nuevo.Pets, p => Assert.Equal(0, p.id_pet));

        nuevo.Fichas = 12;
        nuevo.dinero = 340;
        nuevo.victorias = 3;
        nuevo.combates = 5;
        nuevo.Pets[1] = PetsManager.DameMascota(4);
        nuevo.Pets[1].level = 7;
        nuevo.BiblioPets[4] = true;
        // TipoDePersona is saved with the player; UserExist sets it back to Chica after it was
        // changed to Chico.
        JuegoManager.TipoDePersona = "Chica";
        UsersManager.guardaPlayerGamePref();
        JuegoManager.TipoDePersona = "Chico";
        Assert.True(UsersManager.UserExist());
        Assert.Equal("Chica", JuegoManager.TipoDePersona);

        // getPlayer builds a new Jugador; the pet returns with its data fields and the level set
        // before saving.
        Jugador leido = UsersManager.getPlayer();
        Assert.NotSame(nuevo, leido);
        Assert.Equal((12, 340, 3, 5), (leido.Fichas, leido.dinero, leido.victorias, leido.combates));
        Assert.Equal((4, "Chispa", 7, 4, 9), (leido.Pets[1].id_pet, leido.Pets[1].Name, leido.Pets[1].level, leido.Pets[1].type1, leido.Pets[1].type2));
        Assert.True(leido.BiblioPets[4]);
    }

    [Fact]
    public void PetsManagerGivesPetsFromTheDataAndCountsThoseTheStartLoaded()
    {
        StartGame();
        pet llamita = PetsManager.DameMascota(1), fantasmin = PetsManager.DameMascota(6);
        Assert.Equal((1, "Llamita", 2, 0), (llamita.id_pet, llamita.Name, llamita.type1, llamita.type2));
        Assert.Equal((6, "Fantasmin", 17, 12), (fantasmin.id_pet, fantasmin.Name, fantasmin.type1, fantasmin.type2));

        // Six pets are counted, and Pets is indexed by id, so Pets[6] is pet 6.
        Assert.Equal(6, PetsManager.getNumberPets());
        Assert.Equal("Fantasmin", PetsManager.Pets[6].Name);

        // What_Name gives a label for 5 and --- for 7; What_Name_String reads "3" but gives ---
        // for " 3" with its leading space; Who_Name gives a label for 2 and --- for 0.
        Assert.Equal(("AT_ESP", "---", "DF", "---", "ENEMY", "---"),
            (PetsManager.What_Name(5), PetsManager.What_Name(7), PetsManager.What_Name_String("3"), PetsManager.What_Name_String(" 3"), PetsManager.Who_Name(2), PetsManager.Who_Name(0)));
    }

    [Fact]
    public void StoryScreenShowsTheFirstTeamPet()
    {
        StartGame();
        UsersManager.Player.Pets[0] = PetsManager.DameMascota(5);
        // After a frame, PetSel shows the texture of pet 5, the pet placed in the first team slot.
        GameObject.Find("Historia").GetComponent<CargaMiPetHistoria>();
        Scene.Frame();

        Assert.Equal("5", GameObject.Find("Historia/Vin3/PetSel").renderer.material.mainTexture.name);
    }
}

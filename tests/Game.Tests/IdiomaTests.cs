/*
 * Checks language choice and text wrapping in IdiomaManager. At start the device language picks
 * the text table, unless a language is already saved under LenguageType, and the scene's texts are
 * set from the table. GetTextMultiConString wraps a string to a given line width.
 */
using UnityEngine;
using Xunit;

public class IdiomaTests : GameTest
{
    [Fact]
    public void StartPicksTheDeviceLanguageSavesItAndSetsTheSceneTexts()
    {
        Application.systemLanguage = SystemLanguage.French;
        StartGame();

        // French is saved as fr, and the scene texts come from the French table.
        Assert.Equal("fr", PlayerPrefs.GetString("LenguageType"));
        Assert.Equal(" Oui", Text("SiReiniciotxt"));
        Assert.Equal(FrenchTexts.ArrayManagerFr["MochilaPetsTitulo"], Text("BagBattle/BaseObjectsBattle/PetsTitulo"));
        Assert.Equal(FrenchTexts.ArrayManagerFr["Salvar"], Text("Equipo/TituloSave"));
        string seguro = Text("Seguro");
        // The Seguro text is wrapped: only line breaks are added, and each line holds 1 to 20
        // characters.
        Assert.Contains("\n", seguro);
        Assert.Equal(((string)FrenchTexts.ArrayManagerFr["Seguro"]).Length, seguro.Replace("\n", "").Length);
        Assert.All(seguro.Split('\n'), linea => Assert.InRange(linea.Length, 1, 20));

        Application.systemLanguage = SystemLanguage.German;
        // Restarting with a German device keeps French, because the saved choice wins over the
        // device language.
        Object.DestroyImmediate(GameObject.Find("JuegoManager"));
        StartGame();
        Assert.Equal(" Oui", Text("SiReiniciotxt"));
    }

    [Fact]
    public void AnyOtherDeviceLanguageGivesEnglish()
    {
        Application.systemLanguage = SystemLanguage.German;
        StartGame();

        // With no language saved, German falls back to English.
        Assert.Equal("en", PlayerPrefs.GetString("LenguageType"));
        Assert.Equal("Yes", Text("SiReiniciotxt"));
    }

    [Fact]
    public void SetIdiomaSwitchesTheTableAndTheSceneTexts()
    {
        StartGame();
        IdiomaManager.SetIdioma("it");

        Assert.Equal("it", PlayerPrefs.GetString("LenguageType"));
        Assert.Equal(ItalianTextLoader.ArrayManagerIt["Cancelar"], Text("Equipo/TituloCancel"));
        Assert.Equal("Cancella", IdiomaManager.GetText("Cancelar"));
        // Italian maps to 4, and de gives 0.
        Assert.Equal(4, IdiomaManager.GetNumberIdioma("it"));
        Assert.Equal(0, IdiomaManager.GetNumberIdioma("de"));
    }

    [Fact]
    public void WrappingBreaksAtASpaceMovesBackToOneOrCutsAWord()
    {
        // With width 4, a break falls after four characters and the space starts the next line.
        // When the space is the fourth character, the break moves back before it. A word with no
        // space is cut at four characters.
        Assert.Equal("abcd\n ef", IdiomaManager.GetTextMultiConString("abcd ef", 4));
        Assert.Equal("abc\n def", IdiomaManager.GetTextMultiConString("abc def", 4));
        Assert.Equal("abcd\nefg", IdiomaManager.GetTextMultiConString("abcdefg", 4));
        Assert.Equal("ab\n cd\n ef\n gh", IdiomaManager.GetTextMultiConString("ab cd ef gh", 4));
    }
}

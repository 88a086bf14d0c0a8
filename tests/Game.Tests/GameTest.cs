using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene, no saved preferences and an empty log.</summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Scene.Reset();
        Application.systemLanguage = SystemLanguage.English;
        JuegoManager.Move = false;
        JuegoManager.DiamReinit = 0;
        JuegoManager.TipoDePersona = "Chico";
        GameCenterBinding.signedInAlias = null;
        GameCenterBinding.available = true;
        GameCenterBinding.reported.Clear();
        // Mapas keeps the zone entered last, with maps painted on the scene's tiles: none is entered yet.
        typeof(Mapas).GetField("UltimaZona", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
    }

    /// <summary>The game started as the host starts it: the object "JuegoManager" with its component, one frame.</summary>
    protected static void StartGame()
    {
        GameObject.Find("JuegoManager").GetComponent<JuegoManager>();
        Scene.Frame();
    }

    protected static string Text(string path) { return GameObject.Find(path).GetComponent<TextMesh>().text; }

    protected static void Frames(int n)
    {
        for (int i = 0; i < n; i++)
            Scene.Frame();
    }
}

/*
 * Checks that reaching a capture or victory count that is a challenge shows the challenge alert
 * and reports its achievement to GameCenterBinding. Counts that are not challenges do nothing.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DesafiosTests : GameTest
{
    /// <summary>
    /// Each test starts signed in as Ana unless it changes that before starting the game.
    /// </summary>
    public DesafiosTests() { GameCenterBinding.signedInAlias = "Ana"; }

    static string[] Alerta()
    {
        return new[] { "Titulo", "Nombre", "Puntos", "Sufijo" }.Select(h => Text("AlertDesafio/" + h)).ToArray();
    }

    static bool HayAlerta() { return Scene.Objects.Any(o => o.name == "AlertDesafio"); }

    [Theory]
    [InlineData(false, 10, "Catch 10 different pets", " +100", "", "DesafioCaptura10 100")]
    [InlineData(true, 1, "Win your first battle", " +20", "Points", "DesafioVictoria1 100")]
    public void ReachingAChallengeShowsItAndReportsTheAchievement(bool victorias, int n, string nombre, string puntos, string palabra, string logro)
    {
        StartGame();
        // Only the check for the case runs: victories with n = 1, or captures with n = 10.
        if (victorias) DesafiosManager.CheckVictorias(n); else DesafiosManager.CheckCapture(n);

        Assert.Equal(new[] { "Challenge Achieved", nombre, puntos, palabra }, Alerta());
        Assert.Equal(new[] { logro }, GameCenterBinding.reported);
    }

    [Fact]
    public void AnAmountOfNoChallengeOfThatKindDoesNothing()
    {
        StartGame();
        // Neither 7 nor 1 captures, nor 5 victories, is a challenge amount.
        DesafiosManager.CheckCapture(7);
        DesafiosManager.CheckCapture(1);
        DesafiosManager.CheckVictorias(5);

        Assert.False(HayAlerta());
        Assert.Empty(GameCenterBinding.reported);
    }

    [Fact]
    public void SignedOutTheAlertShowsButNothingIsReported()
    {
        // The sign-out is set before the game starts. The alert still shows, but no achievement is
        // reported.
        GameCenterBinding.signedInAlias = null;
        StartGame();
        DesafiosManager.CheckCapture(5);

        Assert.True(HayAlerta());
        Assert.Empty(GameCenterBinding.reported);
    }
}

// Stand-in for Game Center sign-in, achievements and matchmaking (an outside sign-in service, not here).
// The player is signed out until the host (set) or a test signs one in; every request is recorded and logged.
using System.Collections.Generic;
using UnityEngine;

public static class GameCenterBinding
{
    public static bool available = true;
    /// <summary>The signed-in player's alias; null while signed out.</summary>
    public static string signedInAlias;
    public static readonly List<string> reported = new List<string>();

    public static bool isGameCenterAvailable() { return available; }
    public static bool isPlayerAuthenticated() { return available && signedInAlias != null; }
    public static string playerAlias() { return isPlayerAuthenticated() ? signedInAlias : ""; }

    public static void reportAchievement(string identifier, float percentComplete)
    {
        reported.Add(identifier + " " + percentComplete);
        Debug.Log("reportAchievement " + identifier + " " + percentComplete);
    }
}

public static class GameCenterMultiplayerBinding
{
    public static readonly List<string> requests = new List<string>();

    public static void showMatchmakerWithFilters(int minPlayers, int maxPlayers, uint playerGroup, uint playerAttributes)
    {
        requests.Add(minPlayers + "-" + maxPlayers + " group " + playerGroup + " attributes " + playerAttributes);
        Debug.Log("showMatchmakerWithFilters " + requests[requests.Count - 1]);
    }
}

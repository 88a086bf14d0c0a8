// Stand-ins for the analytics (Flurry) and offer wall (Tapjoy) plugins, outside services not here: they
// record and log what they were asked.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class FlurryAndroid
{
    public static readonly List<string> events = new List<string>();

    public static void logEvent(string eventName, Dictionary<string, string> parameters, bool isTimed)
    {
        events.Add(eventName);
        Debug.Log("logEvent " + eventName + " " + string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value)));
    }
}

public static class TapjoyAndroid
{
    public static int spent;

    public static void spendTapPoints(int points)
    {
        spent += points;
        Debug.Log("spendTapPoints " + points);
    }
}

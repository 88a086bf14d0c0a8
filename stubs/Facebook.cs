// Stand-in for the Facebook plugin (an outside sign-in service, not here). There is never a session: each
// graph request is recorded and answered with an error.
using System;
using System.Collections.Generic;
using P31RestKit;
using UnityEngine;

namespace P31RestKit
{
    public enum HTTPVerb { GET, POST, PUT, DELETE }
}

namespace Prime31
{
    public class Facebook
    {
        public static readonly Facebook instance = new Facebook();
        public readonly List<string> requests = new List<string>();

        public void graphRequest(string path, HTTPVerb verb, Action<string, object> completionHandler)
        {
            requests.Add(verb + " " + path);
            completionHandler("no Facebook session", null);
        }
    }

    public static class ResultLogger
    {
        public static void logObject(object result) { Debug.Log(result); }
    }
}

// Stand-in for the game engine (Unity 4 API), not the engine: only what the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>The pointer, set by the host or a test.</summary>
    public static class Input
    {
        public static bool held;
        public static GameObject pointed;
        public static Vector3 mousePosition = new Vector3(512f, 384f, 0f);

        public static bool GetMouseButton(int button) { return button == 0 && held; }
    }

    public static class Physics
    {
        /// <summary>Hits the live object under the pointer.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = new RaycastHit { transform = Input.pointed != null ? Input.pointed.transform : null };
            return hit.transform != null;
        }
    }

    public static class Screen
    {
        public static int width { get { return 1024; } }
        public static int height { get { return 768; } }
    }

    public static class Time
    {
        /// <summary>A fixed step: each frame is a twentieth of a second of game time.</summary>
        public static float deltaTime { get { return 0.05f; } }
        public static float time { get; internal set; }
    }

    public enum SystemLanguage { English, Spanish, Portuguese, French, Italian, German, Japanese, Chinese }

    public static class Application
    {
        public static SystemLanguage systemLanguage = SystemLanguage.English;

        public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd('/', '\\'); } }

        public static void ExternalCall(string functionName, params object[] args)
        {
            Debug.Log("ExternalCall " + functionName + "(" + string.Join(", ", args) + ")");
        }

        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
    }

    /// <summary>Saved preferences, kept in memory.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> saved = new Dictionary<string, object>();

        public static string GetString(string key, string defaultValue = "") { return saved.TryGetValue(key, out object v) ? (string)v : defaultValue; }
        public static void SetString(string key, string value) { saved[key] = value; }
        public static int GetInt(string key, int defaultValue = 0) { return saved.TryGetValue(key, out object v) ? (int)v : defaultValue; }
        public static void SetInt(string key, int value) { saved[key] = value; }
        public static float GetFloat(string key, float defaultValue = 0f) { return saved.TryGetValue(key, out object v) ? (float)v : defaultValue; }
        public static void SetFloat(string key, float value) { saved[key] = value; }
        public static bool HasKey(string key) { return saved.ContainsKey(key); }
        public static void DeleteKey(string key) { saved.Remove(key); }
        public static void DeleteAll() { saved.Clear(); }
    }

    /// <summary>Each line goes to standard output and is kept.</summary>
    public static class Debug
    {
        public static readonly List<string> lines = new List<string>();

        public static void Log(object message)
        {
            string line = message == null ? "Null" : message.ToString();
            lines.Add(line);
            Console.WriteLine(line);
        }
    }
}

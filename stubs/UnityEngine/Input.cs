// Stand-in for Unity's engine API, written from its callers in src/ and the example: input, time,
// saved values, the log and the application.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { E, I, Escape }

    public static class Input
    {
        internal static HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        // The cursor is locked in the centre in first-person play.
        public static Vector3 mousePosition => new Vector3(Screen.width / 2, Screen.height / 2, 0);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);
    }

    public enum CursorLockMode { None, Locked }

    public static class Cursor
    {
        public static CursorLockMode lockState;
        public static bool visible = true;
    }

    public static class Time
    {
        public static float timeScale = 1;
        // Each frame adds the real seconds since the previous frame times timeScale; 0 when a scene loads.
        public static float timeSinceLevelLoad { get; internal set; }
    }

    // Kept in memory.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, float> values = new Dictionary<string, float>();
        public static float GetFloat(string key, float defaultValue) => values.GetValueOrDefault(key, defaultValue);
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void DeleteKey(string key) => values.Remove(key);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static event Action quitting;
        public static void Quit() => quitting?.Invoke();
    }

    public static class Screen
    {
        public static int width => 1920;
        public static int height => 1080;
    }
}

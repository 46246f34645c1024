// Stand-in for the Unity engine: PlayerPrefs, Debug, Time, Application and AudioListener. The engine's
// log goes to standard error, apart from what a player sees.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
        internal static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        internal static float time;
    }

    public static class Application
    {
        public static void LoadLevel(string name) => SceneManager.LoadScene(name);
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }
}

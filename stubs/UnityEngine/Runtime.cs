// Stand-in for the Unity engine's static services: Time, Input, Application, Debug, PlayerPrefs (in
// memory), Random and SceneManager. The example sets the platform, the keys and the axes.
using System;
using System.Collections.Generic;
using Stubs;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime => 1f / 60;
        public static float time { get; internal set; }
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetKeyUp(KeyCode key) => released.Contains(key);
        public static float GetAxisRaw(string axisName) => axes.GetValueOrDefault(axisName);

        /// <summary>Stand-in only: the player lets go of a key this frame.</summary>
        public static void ReleaseKey(KeyCode key) => released.Add(key);

        /// <summary>Stand-in only: the player holds an axis at a value until it is set again.</summary>
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        internal static void Clear()
        {
            released.Clear();
            axes.Clear();
        }
    }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static bool isEditor;

        /// <summary>Stand-in only: whether Quit was asked, and the pages OpenURL was asked to open.</summary>
        public static bool quitRequested;
        public static readonly List<string> openedURLs = new List<string>();

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            quitRequested = true;
        }

        public static void OpenURL(string url)
        {
            Debug.Log("Application.OpenURL: " + url);
            openedURLs.Add(url);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
        public static void LogException(Exception exception) => Console.WriteLine(exception);
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        public static string GetString(string key, string defaultValue = "") => strings.GetValueOrDefault(key, defaultValue);
        public static void SetString(string key, string value) => strings[key] = value;
        public static void DeleteAll() => strings.Clear();
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed) => generator = new System.Random(seed);
        public static int Range(int minInclusive, int maxExclusive) => generator.Next(minInclusive, maxExclusive);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Loads at the start of the next frame: what is not kept is destroyed, then the scene is built.</summary>
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;
    }
}

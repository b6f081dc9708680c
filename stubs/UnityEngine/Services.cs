// Stand-in for the Unity engine: time, input, screen, player preferences, application, debug output
// and the scene manager. Members marked as stand-ins are not in Unity: the start calls them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        internal static double current, sinceLoad;

        public static float timeScale = 1;
        public static float deltaTime { get; private set; }
        public static float time => (float)current;
        public static float timeSinceLevelLoad => (float)sinceLoad;

        internal static void Advance(float realTime)
        {
            deltaTime = realTime * timeScale;
            current += deltaTime;
            sinceLoad += deltaTime;
        }

        internal static void Reset()
        {
            current = sinceLoad = 0;
            deltaTime = 0;
            timeScale = 1;
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { Escape }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

        public static Touch[] touches { get; private set; } = new Touch[0];
        public static int touchCount => touches.Length;
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);

        /// <summary>Stand-in: a key press that GetKeyDown reports during the next frame.</summary>
        public static void PressKey(KeyCode key) => pressed.Add(key);

        /// <summary>Stand-in: the touches of the next frame.</summary>
        public static void SetTouches(params Touch[] current) => touches = current;

        internal static void EndFrame()
        {
            pressed.Clear();
            touches = new Touch[0];
        }

        internal static void Clear()
        {
            EndFrame();
            UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.Clear();
        }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed width of 1920 in this stub, unlike Unity, where Screen.width gives the current
        /// width of the screen or window in pixels.
        /// </summary>
        public static int width => 1920;
    }

    public static class PlayerPrefs
    {
        /// <summary>Stand-in: the file, in the working folder, that keeps the preferences between runs.</summary>
        public const string FileName = "playerprefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Values.TryGetValue(key, out var v) ? v : 0;

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            // This stub rewrites the whole file on every SetInt, while Unity writes preferences to
            // disk only on PlayerPrefs.Save or when the application quits.
            File.WriteAllLines(FileName, Values.Select(p => $"{p.Key}={p.Value}"));
        }

        public static void DeleteAll()
        {
            values = new Dictionary<string, int>();
            File.Delete(FileName);
        }
    }

    public static class Application
    {
        /// <summary>Stand-in: set by Quit; the start ends its run.</summary>
        public static bool quitting;

        /// <summary>
        /// Only sets a flag in this stub; in Unity, Quit shuts down the running player and is
        /// ignored in the editor.
        /// </summary>
        public static void Quit() => quitting = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>Editor drawing: nothing is drawn here.</summary>
    public static class Gizmos
    {
        public static Color color { get; set; }
        /// <summary>
        /// Draws nothing in this stub, while Unity draws a solid sphere in the Scene view in
        /// Gizmos.color.
        /// </summary>
        public static void DrawSphere(Vector3 center, float radius) { }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static readonly Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)>();
        static int? pending;
        static Scene active = new Scene { buildIndex = -1, name = "" };

        /// <summary>Stand-in: raised after a scene is loaded.</summary>
        public static event Action<Scene> sceneLoaded;

        /// <summary>Stand-in: the start registers each scene of the build with the method that builds it.</summary>
        public static void Register(int buildIndex, string name, Action build) => scenes[buildIndex] = (name, build);

        public static Scene GetActiveScene() => active;

        public static void LoadScene(int sceneBuildIndex)
        {
            if (!scenes.ContainsKey(sceneBuildIndex)) throw new ArgumentException($"Scene with build index {sceneBuildIndex} is not in the build.");
            pending = sceneBuildIndex;
        }

        public static void LoadScene(string sceneName) =>
            LoadScene(scenes.Where(s => s.Value.name == sceneName).Select(s => (int?)s.Key).FirstOrDefault()
                      ?? throw new ArgumentException($"Scene '{sceneName}' is not in the build."));

        internal static void Clear()
        {
            pending = null;
            active = new Scene { buildIndex = -1, name = "" };
        }

        internal static void LoadPending()
        {
            if (pending is not int index) return;
            pending = null;
            foreach (var go in Engine.objects.Where(g => g.scene == GameObject.Loaded && g.transform.parent is null).ToList()) Engine.DestroyNow(go);
            active = new Scene { buildIndex = index, name = scenes[index].name };
            Time.sinceLoad = 0;
            var added = Engine.objects.Count;
            Engine.building = true;
            try { scenes[index].build?.Invoke(); }
            finally { Engine.building = false; }
            foreach (var go in Engine.objects.Skip(added).Where(g => g.transform.parent is null).ToList()) Engine.Refresh(go);
            foreach (var s in Engine.scripts.Where(s => s.isActiveAndEnabled).ToList())
                Engine.Call(s, "OnLevelWasLoaded", index);
            sceneLoaded?.Invoke(active);
        }
    }
}

// Stands in for the Unity engine (a plain stand-in, not the engine): time, saved data kept in memory,
// resources and scene loading, and the device and OS calls, which record what they were asked.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        static float scale = 1;

        public static float deltaTime { get; private set; }
        public static float time { get; private set; }
        public static float timeSinceLevelLoad { get; internal set; }
        /// <summary>
        /// Fixed at 0.02 and read-only here, whereas Unity lets fixedDeltaTime be set.
        /// </summary>
        public static float fixedDeltaTime => 0.02f;
        public static int frameCount { get; private set; }
        /// <summary>0 stops scaled time: deltaTime, Invokes and WaitForSeconds.</summary>
        public static float timeScale { get => scale; set => scale = Math.Max(0, value); }

        internal static void Advance(float seconds)
        {
            deltaTime = seconds * scale;
            time += deltaTime;
            timeSinceLevelLoad += deltaTime;
            frameCount++;
        }

        internal static void Reset()
        {
            scale = 1;
            deltaTime = time = timeSinceLevelLoad = 0;
            frameCount = 0;
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Only ints, held in memory for the life of the process, whereas Unity writes PlayerPrefs
        /// to storage that outlasts the session.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetInt(string key, int value) => ints[key] = value;
        internal static void Clear() => ints.Clear();
    }

    public sealed class AsyncOperation : YieldInstruction
    {
        readonly Action onDone;

        internal AsyncOperation(Action onDone)
        {
            this.onDone = onDone;
            Host.Track(this);
        }

        public float progress { get; private set; }
        public bool isDone { get; private set; }

        // Progress rises a quarter each frame; at 1 the operation is done.
        internal void Advance()
        {
            progress = Math.Min(1f, progress + 0.25f);
            if (progress < 1f)
                return;
            isDone = true;
            Host.Untrack(this);
            onDone();
        }
    }

    /// <summary>Art is missing: every resource loads as a blank placeholder object of that name.</summary>
    public static class Resources
    {
        /// <summary>
        /// Gives a new object named by the path for any path, where Unity returns null when nothing
        /// is found at that path.
        /// </summary>
        public static Object Load(string path) => new GameObject(path, false);
        public static void UnloadUnusedAssets() { }
    }

    public static class Application
    {
        public static readonly List<string> openedURLs = new List<string>();
        public static void OpenURL(string url) => openedURLs.Add(url);
    }

    public enum FullScreenMovieControlMode { CancelOnInput }

    public static class Handheld
    {
        public static readonly List<string> playedMovies = new List<string>();

        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
        {
            playedMovies.Add(path);
            return true;
        }
    }

    public enum ScreenOrientation { Portrait, LandscapeLeft }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Screen
    {
        public static ScreenOrientation orientation;
        public static int sleepTimeout = SleepTimeout.SystemSetting;

        // Nothing renders here and nothing reads the resolution back.
        public static void SetResolution(int width, int height, bool fullscreen) { }

        internal static void Reset()
        {
            orientation = ScreenOrientation.Portrait;
            sleepTimeout = SleepTimeout.SystemSetting;
        }
    }

    /// <summary>The host (the example or a test) sets what the player is doing.</summary>
    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<int> buttons = new HashSet<int>();

        public static int touchCount;

        public static bool GetMouseButton(int button) => buttons.Contains(button);
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0;
        public static void SetMouseButton(int button, bool down) { if (down) buttons.Add(button); else buttons.Remove(button); }
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        internal static void Reset()
        {
            axes.Clear();
            buttons.Clear();
            touchCount = 0;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    /// <summary>Scenes are not written: loading one records its name and empties the scene.</summary>
    public static class SceneManager
    {
        internal static string activeScene = "";

        public static Scene GetActiveScene() => new Scene { name = activeScene };

        public static void LoadScene(string sceneName)
        {
            // The switch happens inside this call, with the name changed and Host.UnloadScene run
            // at once, whereas Unity loads a scene given to LoadScene during the following frame.
            activeScene = sceneName;
            Host.UnloadScene();
        }

        public static AsyncOperation LoadSceneAsync(string sceneName) => new AsyncOperation(() => LoadScene(sceneName));
    }
}

namespace UnityEngine.Video { internal static class Marker { } }
namespace UnityEngine.Rendering { internal static class Marker { } }
namespace UnityScript.Lang { internal static class Marker { } }

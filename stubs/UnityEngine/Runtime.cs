// Stand-in for Unity's Time, Input, Screen, Application, QualitySettings, Debug and the enums they
// use. The device is an Android phone with a 1080 x 1920 screen; the host sets the input.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static int frameCount { get; private set; }
        internal static void Advance()
        {
            frameCount++;
            unscaledDeltaTime = Engine.FrameTime;
            deltaTime = Engine.FrameTime * timeScale;
            unscaledTime += unscaledDeltaTime;
            time += deltaTime;
        }
        static Time() => Engine.Resets.Add(() => { timeScale = 1f; time = deltaTime = unscaledTime = unscaledDeltaTime = 0; frameCount = 0; });
    }

    public enum KeyCode { Escape = 27, Comma = 44 }

    public static class Input
    {
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        public static Vector3 mousePosition { get; set; }
        public static bool multiTouchEnabled { get; set; } = true;
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        // ---- set by the host for the next frame
        static readonly HashSet<KeyCode> next = new HashSet<KeyCode>();
        public static void PressKey(KeyCode key) => next.Add(key);
        public static void SetPointer(Vector3 position) => mousePosition = position;
        internal static void BeginFrame() { down.Clear(); down.UnionWith(next); next.Clear(); }
        internal static void EndFrame() => down.Clear();
        static Input() => Engine.Resets.Add(() => { next.Clear(); down.Clear(); mousePosition = Vector3.zero; });
    }

    public static class SleepTimeout { public const int NeverSleep = -1; }

    public static class Screen
    {
        public static int width => 1080;
        public static int height => 1920;
        public static float dpi => 420f;
        /// <summary>
        /// Only stored here; in Unity it sets when the device screen dims.
        /// </summary>
        public static int sleepTimeout { get; set; }
    }

    /// <summary>
    /// Only stored here; in Unity it sets how many vertical blanks pass between frames.
    /// </summary>
    public static class QualitySettings { public static int vSyncCount { get; set; } }

    public enum RuntimePlatform { OSXPlayer = 1, IPhonePlayer = 8, Android = 11 }
    public enum SystemLanguage { Japanese = 22, Korean = 23, English = 10 }
    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public const string Identifier = "com.example.program";
        /// <summary>The folder that plays the phone's storage root; the environment variable PROGRAM_DATA, else ./data.</summary>
        public static string DataRoot => Path.GetFullPath(Environment.GetEnvironmentVariable("PROGRAM_DATA") is string d && d != "" ? d : "data");
        public static string persistentDataPath
        {
            get
            {
                string p = Path.Combine(DataRoot, "Android", "data", Identifier, "files");
                Directory.CreateDirectory(p);
                return p;
            }
        }
        public static string dataPath => Path.Combine(DataRoot, "Android", "data", Identifier);
        public static string identifier => Identifier;
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static bool isEditor => false;
        public static int targetFrameRate { get; set; } = -1;
        public static SystemLanguage systemLanguage =>
            Environment.GetEnvironmentVariable("PROGRAM_LANGUAGE") is string l && Enum.TryParse(l, out SystemLanguage s) ? s : SystemLanguage.English;
        /// <summary>The phone has a network unless PROGRAM_OFFLINE is set.</summary>
        public static NetworkReachability internetReachability =>
            Environment.GetEnvironmentVariable("PROGRAM_OFFLINE") is string o && o != "" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;
        /// <summary>
        /// Prints the address instead of opening it as Unity does.
        /// </summary>
        public static void OpenURL(string url) => Engine.Print("OpenURL: " + url);
        /// <summary>
        /// Prints and sets a flag for the host; Unity's Application.Quit shuts down the player.
        /// </summary>
        public static void Quit() { Engine.Print("Application.Quit"); Engine.QuitRequested = true; }
    }

    public static class Debug
    {
        /// <summary>
        /// Writes to standard error only; Unity's Debug.Log goes to its console and log file.
        /// </summary>
        public static void Log(object message) => Console.Error.WriteLine(message);
        public static void LogWarning(object message) => Console.Error.WriteLine("Warning: " + message);
    }

    public static class Random
    {
        static System.Random rng = new System.Random();
        public static Quaternion rotationUniform
        {
            get
            {
                // Shoemake's uniform random rotation.
                double u1 = rng.NextDouble(), u2 = rng.NextDouble() * 2 * Math.PI, u3 = rng.NextDouble() * 2 * Math.PI;
                double a = Math.Sqrt(1 - u1), b = Math.Sqrt(u1);
                return new Quaternion((float)(a * Math.Sin(u2)), (float)(a * Math.Cos(u2)), (float)(b * Math.Sin(u3)), (float)(b * Math.Cos(u3)));
            }
        }
    }
}

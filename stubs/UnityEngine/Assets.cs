// Stand-in for Unity's assets and their loading: Resources (files under the game's Resources folder,
// copied beside the program, plus the prefabs the host builds), ScriptableObject (filled from a JSON
// file), Sprite, AudioClip, RuntimeAnimatorController, PlayerPrefs (a file under PROGRAM_DATA),
// SceneManager, AudioSource and AudioListener (no sound), and Camera.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    public class ScriptableObject : Object { }

    public class Sprite : Object
    {
        /// <summary>
        /// The rect and pivot are ignored and the sprite keeps only the texture's name, whereas
        /// Unity cuts the sprite from that rect of the texture around that pivot.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { name = texture?.name ?? "" };
    }

    public class AudioClip : Object { }
    public class RuntimeAnimatorController : Object { }

    public static class Resources
    {
        /// <summary>Where the Resources files are: beside the program.</summary>
        public static string Root = Path.Combine(AppContext.BaseDirectory, "Resources");
        /// <summary>Assets the host builds (prefabs), by their Resources path.</summary>
        public static readonly Dictionary<string, Object> Built = new Dictionary<string, Object>();
        static readonly Dictionary<(string, Type), Object> cache = new Dictionary<(string, Type), Object>();

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
        public static Object Load(string path, Type type)
        {
            if (Built.TryGetValue(path, out var built) && type.IsInstanceOfType(built)) return built;
            if (cache.TryGetValue((path, type), out var hit)) return hit;
            var asset = FindFiles(path).Select(f => FromFile(f, type)).FirstOrDefault(a => a != null);
            if (asset != null) cache[(path, type)] = asset;
            return asset;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            string dir = Path.Combine(Root, path);
            if (!Directory.Exists(dir))
                return Load(path, typeof(T)) is T one ? new[] { one } : new T[0];
            return Directory.GetFiles(dir).OrderBy(f => NaturalKey(Path.GetFileNameWithoutExtension(f)))
                .Select(f => Load(Path.Combine(path, Path.GetFileNameWithoutExtension(f)).Replace('\\', '/'), typeof(T)) as T)
                .Where(a => a != null).ToArray();
        }

        static string NaturalKey(string s) => Regex.Replace(s, @"\d+", m => m.Value.PadLeft(8, '0'));

        /// <summary>The files of that name (an animation and its picture may share one).</summary>
        static IEnumerable<string> FindFiles(string path)
        {
            string full = Path.Combine(Root, path);
            string dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir)) return new string[0];
            string name = Path.GetFileName(full);
            return Directory.GetFiles(dir).Where(f => Path.GetFileNameWithoutExtension(f) == name).OrderBy(f => f);
        }

        static Object FromFile(string file, Type type)
        {
            string name = Path.GetFileNameWithoutExtension(file);
            string ext = Path.GetExtension(file).ToLowerInvariant();
            if (typeof(ScriptableObject).IsAssignableFrom(type) && ext == ".json")
            {
                var so = (ScriptableObject)JsonSerializer.Deserialize(File.ReadAllText(file), type, JsonOptions);
                so.name = name;
                return so;
            }
            if (ext == ".png" || ext == ".jpg")
            {
                var tex = new Texture2D(1, 1) { name = name };
                tex.LoadImage(File.ReadAllBytes(file));
                if (type.IsAssignableFrom(typeof(Sprite)) && type != typeof(Object) || type == typeof(Object))
                    return new Sprite { name = name };
                if (type.IsAssignableFrom(typeof(Texture2D))) return tex;
                return null;
            }
            if (type.IsAssignableFrom(typeof(AudioClip)) && (ext == ".wav" || ext == ".ogg" || ext == ".mp3")) return new AudioClip { name = name };
            if (type.IsAssignableFrom(typeof(RuntimeAnimatorController)) && ext == ".controller") return new RuntimeAnimatorController { name = name };
            return null;
        }

        internal static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions { IncludeFields = true };
    }

    /// <summary>Unity's PlayerPrefs: kept in memory, written to prefs.json under PROGRAM_DATA on Save and when the app is left.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, JsonElement> values;
        static string FilePath => Path.Combine(Application.DataRoot, "prefs.json");
        static Dictionary<string, JsonElement> Values
        {
            get
            {
                if (values == null)
                    values = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, JsonElement>();
                return values;
            }
        }
        static PlayerPrefs() => Engine.Resets.Add(() => values = null);

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number ? v.GetInt32() : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number ? v.GetSingle() : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : defaultValue;
        public static void SetInt(string key, int value) => Values[key] = JsonSerializer.SerializeToElement(value);
        public static void SetFloat(string key, float value) => Values[key] = JsonSerializer.SerializeToElement(value);
        public static void SetString(string key, string value) => Values[key] = JsonSerializer.SerializeToElement(value);
        public static void Save()
        {
            Directory.CreateDirectory(Application.DataRoot);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values, new JsonSerializerOptions { WriteIndented = true }));
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool ignoreListenerVolume { get; set; }
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop is called and no sound is produced, whereas Unity's
        /// isPlaying turns false by itself once a non-looping clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public static class AudioListener
    {
        public static float volume = 1f;
        static AudioListener() => Engine.Resets.Add(() => volume = 1f);
    }

    /// <summary>The scene camera: world units are screen pixels, so screen and world points are the same.</summary>
    public class Camera : Behaviour
    {
        public static Camera main => FindObjectsOfType<Camera>().FirstOrDefault(c => c.CompareTag("MainCamera"));
        /// <summary>
        /// The point comes back unchanged, whereas Unity maps it through the camera's projection
        /// and reads its z as the distance from the camera.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 p) => p;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public Scene(string name) { this.name = name; }
        public string name { get; }
    }
    public enum LoadSceneMode { Single }

    public static class SceneManager
    {
        internal static string activeScene = "";
        public static Scene GetActiveScene() => new Scene(activeScene);
        public static event Events.UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static void LoadScene(string sceneName) => Engine.RequestScene(sceneName);
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation { allowSceneActivation = true };
            Engine.RequestSceneAsync(op, sceneName);
            return op;
        }
        internal static void RaiseLoaded(string name) => sceneLoaded?.Invoke(new Scene(name), LoadSceneMode.Single);
        static SceneManager() => Engine.Resets.Add(() => { activeScene = ""; sceneLoaded = null; });
    }
}

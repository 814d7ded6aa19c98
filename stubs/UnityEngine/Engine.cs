// Stand-in for Unity's player loop. Not a Unity class: the host drives it. It keeps the live
// objects, runs the life cycle (Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy),
// coroutines, add-on ticks (tweens, physics, recorders), deferred Destroy and scene loads, one frame
// of 1/60 s at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Each frame here moves game time on by this fixed step, whereas in Unity a frame lasts as
        /// long as it takes and deltaTime varies with it.
        /// </summary>
        public const float FrameTime = 1f / 60f;

        /// <summary>Where the game's printed lines go (URLs opened, share sheets, intents).</summary>
        public static TextWriter Out = Console.Out;
        /// <summary>Builds a scene's objects by name; set by the host.</summary>
        public static Action<string> SceneBuilder;
        /// <summary>Exceptions thrown by the scripts, which Unity logs and goes on.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();
        public static bool QuitRequested;

        internal static bool BuildingAsset;
        static readonly List<GameObject> roots = new List<GameObject>();
        static readonly List<Behaviour> behaviours = new List<Behaviour>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly List<Action> endOfFrame = new List<Action>();
        internal static readonly List<Action> ticks = new List<Action>();
        static string pendingScene;
        static AsyncOperation pendingAsync;
        static int suspended;

        public static void Print(string line) => Out.WriteLine(line);

        /// <summary>Forgets every object and all time, as a fresh start of the app.</summary>
        public static void Reset()
        {
            roots.Clear(); behaviours.Clear(); toDestroy.Clear(); endOfFrame.Clear(); Errors.Clear();
            pendingScene = null; pendingAsync = null; suspended = 0; QuitRequested = false;
            BuildingAsset = false;
            foreach (var reset in Resets) reset();
        }
        internal static readonly List<Action> Resets = new List<Action>();

        // ---------------------------------------------------------------- objects
        internal static void Register(GameObject go) => roots.Add(go);
        internal static void AddRoot(GameObject go) { if (!roots.Contains(go)) roots.Add(go); }
        internal static void RemoveRoot(GameObject go) => roots.Remove(go);
        internal static int RootIndex(GameObject go) => roots.IndexOf(go);
        internal static void SetRootIndex(GameObject go, int i) { roots.Remove(go); roots.Insert(Math.Max(0, Math.Min(i, roots.Count)), go); }
        public static IEnumerable<GameObject> Roots() => roots.Where(g => !g.isAsset && !g.destroyed).ToList();
        public static IEnumerable<GameObject> Subtree(GameObject go)
        {
            yield return go;
            foreach (var c in go.transform.children.ToList())
                foreach (var g in Subtree(c.gameObject)) yield return g;
        }
        /// <summary>Every live scene object, in hierarchy order (later ones are drawn on top).</summary>
        public static IEnumerable<GameObject> SceneObjects() => Roots().SelectMany(Subtree);

        /// <summary>Creates objects without running their life cycle; it runs when the scope ends.</summary>
        public static IDisposable Suspend() { suspended++; return new Scope(() => { if (--suspended == 0) ActivateAll(); }); }
        /// <summary>Creates a prefab: objects that live outside the scenes until instantiated.</summary>
        public static IDisposable Asset() { bool was = BuildingAsset; BuildingAsset = true; suspended++; return new Scope(() => { BuildingAsset = was; suspended--; }); }
        sealed class Scope : IDisposable { readonly Action a; public Scope(Action a) { this.a = a; } public void Dispose() => a(); }

        static void ActivateAll()
        {
            foreach (var go in Roots().ToList()) Activate(go);
        }

        internal static void ComponentAdded(Component c)
        {
            if (c is Behaviour b)
            {
                behaviours.Add(b);
                if (suspended == 0 && !b.gameObject.isAsset && b.gameObject.activeInHierarchy) Wake(b);
            }
        }

        static void Wake(Behaviour b)
        {
            if (b.destroyed || b.gameObject.isAsset) return;
            if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
            if (b.enabled && !b.onEnabled && b.gameObject.activeInHierarchy && !b.destroyed) { b.onEnabled = true; Call(b, "OnEnable"); }
        }
        static void Sleep(Behaviour b)
        {
            if (b.onEnabled) { b.onEnabled = false; Call(b, "OnDisable"); }
        }

        static void Activate(GameObject root)
        {
            foreach (var go in Subtree(root).ToList())
                if (go.activeInHierarchy)
                    foreach (var b in go.components.OfType<Behaviour>().ToList()) Wake(b);
        }

        internal static void HierarchyActivationChanged(GameObject go, bool was)
        {
            if (suspended > 0 || go.isAsset || was == go.activeInHierarchy) return;
            if (!was) { Activate(go); return; }
            foreach (var g in Subtree(go).ToList())
                foreach (var b in g.components.OfType<Behaviour>().ToList())
                {
                    Sleep(b);
                    if (b is MonoBehaviour m) m.coroutines.Clear();
                }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (suspended > 0 || b.gameObject.isAsset || !b.gameObject.activeInHierarchy) return;
            if (b.enabled) Wake(b); else Sleep(b);
        }

        internal static void Destroy(Object obj, bool now)
        {
            if (obj is null || obj.destroyed) return;
            if (now) DestroyNow(obj);
            else if (!toDestroy.Contains(obj)) toDestroy.Add(obj);
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (var g in Subtree(go).Reverse().ToList())
                {
                    foreach (var b in g.components.OfType<Behaviour>().ToList()) Sleep(b);
                    foreach (var b in g.components.OfType<Behaviour>().ToList())
                    {
                        if (b.awoken) Call(b, "OnDestroy");
                        b.destroyed = true;
                        behaviours.Remove(b);
                    }
                    foreach (var c in g.components) c.destroyed = true;
                    g.destroyed = true;
                }
                if (go.transform.parentTransform != null) go.transform.parentTransform.children.Remove(go.transform);
                roots.Remove(go);
            }
            else if (obj is Component c)
            {
                if (c is Behaviour b)
                {
                    Sleep(b);
                    if (b.awoken) Call(b, "OnDestroy");
                    behaviours.Remove(b);
                }
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
            else obj.destroyed = true;
        }

        // ---------------------------------------------------------------- Instantiate
        internal static Object Instantiate(Object original, Transform parent, (Vector3, Quaternion)? at)
        {
            GameObject src = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject copy;
            bool wasAsset = BuildingAsset;
            BuildingAsset = false;
            using (Suspend())
            {
                copy = CloneTree(src, map);
                foreach (var pair in map.ToList())
                    if (pair.Key is Component from) CopyFields(from, (Component)pair.Value, map);
                copy.dontDestroyOnLoad = false;
                if (parent != null) copy.transform.SetParent(parent, false);
                if (at.HasValue) { copy.transform.position = at.Value.Item1; copy.transform.rotation = at.Value.Item2; }
                copy.name = src.name + "(Clone)";
            }
            BuildingAsset = wasAsset;
            return original is GameObject ? copy : (Object)map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
        {
            var go = new GameObject(src.name) { tag = src.tag, active = src.active };
            map[src] = go;
            map[src.transform] = go.transform;
            foreach (var c in src.components.Skip(1))
            {
                var k = (Component)Activator.CreateInstance(c.GetType(), true);
                k.gameObject = go;
                go.components.Add(k);
                if (k is Behaviour b) behaviours.Add(b);
                map[c] = k;
            }
            foreach (var child in src.transform.children)
                CloneTree(child.gameObject, map).transform.SetParent(go.transform, false);
            return go;
        }

        static void CopyFields(Component from, Component to, Dictionary<object, object> map)
        {
            for (var t = from.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Every instance field is copied, private and non-serialized ones too, except
                    // the engine's own bookkeeping fields named here; Unity's Instantiate copies
                    // only serialized fields and leaves the rest as the new instance's field
                    // initializers set them.
                    if (f.DeclaringType.Assembly == typeof(Engine).Assembly && (f.Name == "children" || f.Name == "parentTransform"
                        || f.Name == "coroutines" || f.Name == "awoken" || f.Name == "onEnabled" || f.Name == "started")) continue;
                    var v = f.GetValue(from);
                    if (v != null && map.TryGetValue(v, out var mapped)) v = mapped;
                    else if (v is Array arr && arr.GetType().GetElementType().IsSubclassOf(typeof(Object)))
                    {
                        var a = (Array)arr.Clone();
                        for (int i = 0; i < a.Length; i++)
                            if (a.GetValue(i) is object e && map.TryGetValue(e, out var m)) a.SetValue(m, i);
                        v = a;
                    }
                    else if (v is ICloneInto clone) v = clone.CloneFor(to, map);
                    else if (v is IList list && v.GetType().IsGenericType)
                    {
                        var copy = (IList)Activator.CreateInstance(v.GetType());
                        foreach (var e in list)
                            copy.Add(e != null && map.TryGetValue(e, out var m) ? m : e is ICloneInto c ? c.CloneFor(to, map) : e);
                        v = copy;
                    }
                    // A field that holds a plain class instance and is not a mapped reference, an
                    // Object array, an ICloneInto or a generic list keeps the very same instance
                    // in the copy, whereas Unity gives the clone its own copy of a serializable
                    // class.
                    f.SetValue(to, v);
                }
        }

        // ---------------------------------------------------------------- scenes
        internal static void RequestScene(string name) => pendingScene = name;
        internal static void RequestSceneAsync(AsyncOperation op, string name) { pendingAsync = op; op.sceneName = name; }

        /// <summary>Unloads the scene (all but DontDestroyOnLoad) and builds the named one at once.</summary>
        public static void LoadSceneNow(string name)
        {
            foreach (var go in Roots().Where(g => !g.dontDestroyOnLoad).ToList()) DestroyNow(go);
            SceneManager.activeScene = name;
            using (Suspend()) SceneBuilder?.Invoke(name);
            SceneManager.RaiseLoaded(name);
        }

        // ---------------------------------------------------------------- coroutines
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine(owner, routine);
            owner.coroutines.Add(co);
            Step(co);
            return co;
        }

        static void Step(Coroutine co)
        {
            while (true)
            {
                co.wait = null;
                bool more;
                try { more = co.Current.MoveNext(); }
                catch (Exception e) { Report(e); more = false; }
                if (!more)
                {
                    co.stack.Pop();
                    if (co.stack.Count > 0) continue;
                    co.done = true;
                    co.owner.coroutines.Remove(co);
                    return;
                }
                object y = co.Current.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                co.wait = y;
                co.frame = Time.frameCount;
                if (y is WaitForSeconds w) co.until = Time.time + w.seconds;
                return;
            }
        }

        static bool Ready(Coroutine co, bool endOfFrame)
        {
            switch (co.wait)
            {
                case WaitForEndOfFrame _: return endOfFrame;
                case WaitForSeconds _: return Time.time >= co.until - 1e-5f;
                case Coroutine other: return other.done;
                case AsyncOperation op: return op.isDone;
                default: return co.frame < Time.frameCount;
            }
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (var b in behaviours.OfType<MonoBehaviour>().ToList())
                foreach (var co in b.coroutines.ToList())
                {
                    if (b.destroyed || !b.gameObject.activeInHierarchy || !b.coroutines.Contains(co)) continue;
                    if ((co.wait is WaitForEndOfFrame) != endOfFrame) continue;
                    if (Ready(co, endOfFrame)) Step(co);
                }
        }

        // ---------------------------------------------------------------- the frame
        /// <summary>Runs one frame of 1/60 s.</summary>
        public static void Frame()
        {
            Time.Advance();
            Input.BeginFrame();
            foreach (var b in Live()) if (!b.started && b.onEnabled) { b.started = true; var r = Call(b, "Start"); if (r is IEnumerator e && b is MonoBehaviour m) StartCoroutine(m, e); }
            foreach (var b in Live()) if (b.started && b.onEnabled) Call(b, "Update");
            RunCoroutines(false);
            // Added ticks such as physics run after Update and the yield-null coroutines, whereas
            // Unity steps physics in its fixed-step loop before Update.
            foreach (var tick in ticks.ToList()) Safe(tick);
            foreach (var b in Live()) if (b.started && b.onEnabled) Call(b, "LateUpdate");
            RunCoroutines(true);
            foreach (var a in endOfFrame.ToList()) Safe(a);
            endOfFrame.Clear();
            // Deferred destroys happen only after the end-of-frame coroutines and actions; Unity
            // destroys such objects after the Update loop and before rendering, so a
            // WaitForEndOfFrame coroutine there no longer finds them.
            foreach (var o in toDestroy.ToList()) DestroyNow(o);
            toDestroy.Clear();
            if (pendingAsync != null)
            {
                var op = pendingAsync;
                // Progress climbs by 0.03 a frame and is held at 0.9, so starting from 0 the scene
                // activates after about 30 frames (0.03 × 30 = 0.9) when allowSceneActivation is
                // true; in Unity progress follows the real load and only waits at 0.9 while
                // activation is held back.
                op.progress = Math.Min(0.9f, op.progress + 0.03f);
                if (op.progress >= 0.9f) op.progress = 0.9f;
                if (op.progress == 0.9f && op.allowSceneActivation)
                {
                    pendingAsync = null;
                    LoadSceneNow(op.sceneName);
                    op.progress = 1f;
                    op.isDone = true;
                }
            }
            if (pendingScene != null) { var s = pendingScene; pendingScene = null; LoadSceneNow(s); }
            Input.EndFrame();
        }

        static List<Behaviour> Live() => behaviours.Where(b => !b.destroyed && !b.gameObject.isAsset).ToList();

        /// <summary>Tells every script the app goes to the background and saves the prefs, as a phone does when the app is left.</summary>
        public static void ApplicationQuit()
        {
            foreach (var b in Live()) if (b.awoken) { Call(b, "OnApplicationPause", true); Call(b, "OnApplicationQuit"); }
            PlayerPrefs.Save();
        }

        // ---------------------------------------------------------------- reflection
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        public static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
            return methods[(type, name)] = m;
        }

        internal static object Call(Component c, string name, object arg = null)
        {
            var m = FindMethod(c.GetType(), name);
            if (m == null) return null;
            try { return m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg }); }
            catch (TargetInvocationException e) { Report(e.InnerException); return null; }
        }
        internal static void Safe(Action a) { try { a(); } catch (Exception e) { Report(e); } }
        internal static void Report(Exception e)
        {
            if (e is TargetInvocationException t && t.InnerException != null) e = t.InnerException;
            Errors.Add(e);
            Console.Error.WriteLine("Exception: " + e);
        }
        internal static void AtEndOfFrame(Action a) => endOfFrame.Add(a);
        /// <summary>Adds work run every frame after the coroutines (tweens, physics, recorders).</summary>
        public static void AddTick(Action tick) => ticks.Add(tick);
        public static void AddReset(Action reset) => Resets.Add(reset);
    }

    /// <summary>A field value that copies itself for Instantiate (events hold their targets).</summary>
    internal interface ICloneInto { object CloneFor(Component owner, Dictionary<object, object> map); }

    public class YieldInstruction { }
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal int frame;
        internal float until;
        internal bool done;
        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; stack.Push(routine); }
        internal IEnumerator Current => stack.Peek();
    }
    public sealed class WaitForSeconds : YieldInstruction { internal readonly float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public class AsyncOperation : YieldInstruction
    {
        internal string sceneName;
        public bool allowSceneActivation { get; set; } = true;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
    }
}

// The host's commands: tap, pointer, key, wait, show, quit. Every command but show and quit runs at least one frame.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// Runs the game from text commands. The constructor resets the engine's static state. Start
    /// loads a scene. Each Execute call parses one line and, for tap, pointer and key, advances
    /// exactly one frame afterwards.
    /// </summary>
    public class GameHost
    {
        /// <summary>
        /// Receives unknown and bad command reports, tap misses and show listings; the constructor
        /// hands the same writer to Engine.Out.
        /// </summary>
        readonly TextWriter output;
        /// <summary>
        /// Set by the quit command; Wait stops stepping frames as soon as it turns true.
        /// </summary>
        public bool Quit => Engine.QuitRequested;

        /// <summary>
        /// A new host must not inherit anything from an earlier one, so every static holder is
        /// cleared before use.
        /// </summary>
        public GameHost(TextWriter output)
        {
            this.output = output;
            Engine.Reset();
            Engine.Out = output;
            Engine.SceneBuilder = Scenes.Build;
            Singleton.instance = null;
            BannerView.Current = null;
            // The clear has to come before BuildPrefabs, which registers its prefabs in
            // Resources.Built; clearing afterwards would lose them.
            Resources.Built.Clear();
            Scenes.BuildPrefabs();
        }

        /// <summary>Loads the first scene and runs its first frame.</summary>
        public void Start(string scene)
        {
            // A name found among the examples runs that builder instead of letting the engine load
            // a scene of that name.
            if (Scenes.Examples.TryGetValue(scene, out var example)) example();
            else Engine.LoadSceneNow(scene);
            Engine.Frame();
        }

        /// <summary>The app is left: scripts hear the pause and the prefs are written.</summary>
        public void Stop() => Engine.ApplicationQuit();

        public void Wait(float seconds)
        {
            // The frame count is seconds divided by frame time, rounded, with at least one frame.
            // If FrameTime were 0.02, then wait 0.05 gives 2.5, which Math.Round takes to 2 (to
            // even), and wait 0 still runs 1 frame.
            int frames = Math.Max(1, (int)Math.Round(seconds / Engine.FrameTime));
            for (int i = 0; i < frames && !Quit; i++) Engine.Frame();
        }

        public void Execute(string line)
        {
            // The line splits into at most three words, so the third keeps the rest of the line,
            // spaces included. For example, "tap A.B x y" gives argument "x y". Blank lines and
            // lines starting with # do nothing.
            var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#")) return;
            try
            {
                switch (words[0])
                {
                    case "tap": Tap(words[1], words.Length > 2 ? words[2] : null); break;
                    // Pointer needs four words (action, x, y), so it re-splits the line without
                    // the three-word limit, which would fold x and y together.
                    case "pointer": Pointer(line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries)); break;
                    case "key": Input.PressKey(Enum.Parse<KeyCode>(words[1])); break;
                    // Wait has already run its own frames, and show and quit run none, so these
                    // cases return before the trailing frame.
                    case "wait": Wait(float.Parse(words[1], CultureInfo.InvariantCulture)); return;
                    case "show": Show(words.Length > 1 ? words[1] : null); return;
                    case "quit": Engine.QuitRequested = true; return;
                    default: output.WriteLine("unknown command: " + words[0]); return;
                }
            }
            catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
            {
                // Missing words give IndexOutOfRangeException and unparsable numbers give
                // FormatException. Unknown key names, unknown pointer actions and a tap target
                // without a dot give ArgumentException or a subclass of it. All of these are
                // reported here and no frame runs; other exceptions propagate.
                output.WriteLine("bad command: " + line.Trim());
                return;
            }
            // Reached only by tap, pointer and key, after a successful dispatch.
            Engine.Frame();
        }

        // ---------------------------------------------------------------- tap
        /// <summary>A finger on the control wired to Type.Method (with its argument), at the control's centre, where a finger
        /// reaches it: a button is pressed and released there, a slider or dropdown is set to the argument.</summary>
        void Tap(string target, string argument)
        {
            // The type is everything before the last dot. With no dot, dot is -1 and Substring
            // throws ArgumentOutOfRangeException, which Execute reports as a bad command.
            int dot = target.LastIndexOf('.');
            string type = target.Substring(0, dot), method = target.Substring(dot + 1);
            foreach (var go in Engine.SceneObjects().Where(g => g.activeInHierarchy))
            {
                foreach (var selectable in go.GetComponents<Selectable>())
                {
                    if (!selectable.isActiveAndEnabled || !selectable.interactable) continue;
                    // Only buttons, sliders and dropdowns can be tapped; any other Selectable gets
                    // null and is skipped.
                    UnityEventBase ev = selectable is Button b ? b.onClick
                        : selectable is Slider s ? s.onValueChanged
                        : selectable is Dropdown d ? (UnityEventBase)d.onValueChanged : null;
                    // Only a button's stored argument is matched. For a slider or dropdown the
                    // argument is the value to set, so any listener with the right type and method
                    // matches.
                    if (ev == null || !Wired(ev, type, method, selectable is Button ? argument : null)) continue;
                    var centre = ((RectTransform)selectable.transform).ScreenRect().center;
                    // If another element covers the control's centre, a finger could not reach it,
                    // so the search moves on to later controls.
                    if (Under(centre) != selectable.gameObject) continue;
                    // Press and release go through the event system at the centre, so the click
                    // takes the same path as a real touch.
                    if (selectable is Button) { EventSystem.PointerDown(centre); EventSystem.PointerUp(centre); }
                    else if (selectable is Slider slider) slider.value = float.Parse(argument, CultureInfo.InvariantCulture);
                    else ((Dropdown)selectable).value = int.Parse(argument);
                    // The first reachable, wired control wins; later matches are ignored.
                    return;
                }
            }
            output.WriteLine("no control on screen is wired to " + target + (argument == null ? "" : " " + argument));
        }

        /// <summary>The control that a finger at this point touches: the first with a Selectable above the topmost UI element there.</summary>
        static GameObject Under(Vector2 point)
        {
            // Walks up from the topmost hit to the first ancestor with a Selectable. No hit, or no
            // such ancestor, gives null.
            for (var t = EventSystem.RaycastUI(point)?.transform; t != null; t = t.parent)
                if (t.GetComponent<Selectable>() != null) return t.gameObject;
            return null;
        }

        static bool Wired(UnityEventBase ev, string type, string method, string argument)
        {
            // Only persistent listeners are checked; listeners added at run time through
            // AddListener are not seen.
            for (int i = 0; i < ev.GetPersistentEventCount(); i++)
            {
                var t = ev.GetPersistentTarget(i);
                // The type is compared by its short name, without namespace, against the listener
                // target's runtime type.
                if (t == null || t.GetType().Name != type || ev.GetPersistentMethodName(i) != method) continue;
                var arg = ev.GetPersistentArgument(i);
                // A null argument matches any listener. Otherwise the stored argument is printed
                // invariantly and compared, so a stored int 3 matches "3".
                if (argument == null || Convert.ToString(arg, CultureInfo.InvariantCulture) == argument) return true;
            }
            return false;
        }

        // ---------------------------------------------------------------- pointer
        void Pointer(string[] words)
        {
            var p = new Vector2(float.Parse(words[2], CultureInfo.InvariantCulture), float.Parse(words[3], CultureInfo.InvariantCulture));
            switch (words[1])
            {
                case "down": EventSystem.PointerDown(p); break;
                case "drag": EventSystem.PointerDrag(p); break;
                case "up": EventSystem.PointerUp(p); break;
                default: throw new ArgumentException(words[1]);
            }
        }

        // ---------------------------------------------------------------- show
        /// <summary>Prints the active objects (or those under one name) with their text, sprite, position and scale.</summary>
        public void Show(string name)
        {
            output.WriteLine($"scene {SceneManager.GetActiveScene().name}, time scale {Time.timeScale.ToString(CultureInfo.InvariantCulture)}"
                + (BannerView.Current == null ? ", no banner" : BannerView.Current.Shown ? ", banner shown" : ", banner hidden"));
            // By default all active roots are printed. A name instead selects the first active
            // object of that name anywhere, printed with its subtree.
            var roots = Engine.Roots().Where(g => g.activeInHierarchy);
            if (name != null)
                roots = Engine.SceneObjects().Where(g => g.name == name && g.activeInHierarchy).Take(1);
            foreach (var root in roots) Print(root, 0);
        }

        void Print(GameObject go, int depth)
        {
            var line = new StringBuilder(new string(' ', depth * 2)).Append(go.name);
            var text = go.GetComponent<Text>();
            // Newlines are escaped so that every object stays on one output line.
            if (text != null && text.text != "") line.Append(" \"").Append(text.text.Replace("\n", "\\n")).Append('"');
            var image = go.GetComponent<Image>();
            if (image != null && image.sprite != null) line.Append(" [").Append(image.sprite.name).Append(']');
            if (image != null && image.color != Color.white) line.Append(" color ").Append(image.color);
            var slider = go.GetComponent<Slider>();
            if (slider != null) line.Append(" value ").Append(slider.value.ToString("0.##", CultureInfo.InvariantCulture));
            var dropdown = go.GetComponent<Dropdown>();
            if (dropdown != null) line.Append(" value ").Append(dropdown.value);
            foreach (var audio in go.GetComponents<AudioSource>())
                if (audio.isPlaying && audio.clip != null) line.Append(" playing ").Append(audio.clip.name);
            var t = go.transform;
            line.Append(" @").Append(Fmt(t.position));
            if (t.localScale != Vector3.one) line.Append(" scale ").Append(Fmt(t.localScale));
            output.WriteLine(line);
            // Children are followed only when activeSelf; the root itself was filtered by
            // activeInHierarchy.
            foreach (Transform child in t)
                if (child.gameObject.activeSelf) Print(child.gameObject, depth + 1);
        }

        /// <summary>
        /// Prints x and y only, with up to two decimals, so (12.5, -3, 7) becomes "(12.5, -3)".
        /// </summary>
        static string Fmt(Vector3 v) => string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", v.x, v.y);
    }
}

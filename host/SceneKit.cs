// What the scene files would hold: helpers that create objects, fill a component's inspector
// fields with children named after them, wire buttons, and link controller references.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static class SceneKit
    {
        /// <summary>A UI object: a rectangle (world units are screen pixels) with an Image.</summary>
        public static GameObject Obj(string name, Transform parent, float x = 0, float y = 0, float w = 100, float h = 100, bool active = true)
        {
            var go = new GameObject(name);
            if (parent != null) go.transform.SetParent(parent, false);
            go.transform.localPosition = new Vector3(x, y, 0);
            ((RectTransform)go.transform).sizeDelta = new Vector2(w, h);
            go.AddComponent<Image>().raycastTarget = false;
            go.SetActive(active);
            return go;
        }

        /// <summary>The screen: a canvas whose centre is the middle of the 1080 x 1920 screen.</summary>
        public static Transform Canvas()
        {
            var canvas = new GameObject("Canvas", typeof(Canvas));
            canvas.transform.localPosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
            ((RectTransform)canvas.transform).sizeDelta = new Vector2(Screen.width, Screen.height);
            return canvas.transform;
        }

        public static T Add<T>(string name, Transform parent, float x = 0, float y = 0, float w = 100, float h = 100) where T : Component
        {
            var c = (T)Make(typeof(T), name, parent);
            c.transform.localPosition = new Vector3(x, y, 0);
            ((RectTransform)c.transform).sizeDelta = new Vector2(w, h);
            return c;
        }

        /// <summary>Gives each unset public field of the component an object of its own, named after the field.</summary>
        public static void Fill(Component c, Transform under = null)
        {
            under = under ?? c.transform;
            foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (f.GetValue(c) is UnityEngine.Object o && o != null) continue;
                if (f.FieldType == typeof(GameObject)) f.SetValue(c, Obj(f.Name, under));
                else if (IsEngineComponent(f.FieldType)) f.SetValue(c, Make(f.FieldType, f.Name, under));
            }
        }

        static bool IsEngineComponent(Type t) => typeof(Component).IsAssignableFrom(t) && t.Assembly == typeof(GameObject).Assembly && !t.IsAbstract;

        public static Component Make(Type type, string name, Transform under)
        {
            var go = Obj(name, under);
            if (typeof(Graphic).IsAssignableFrom(type)) UnityEngine.Object.DestroyImmediate(go.GetComponent<Image>());
            return go.GetComponent(type) ?? go.AddComponent(type);
        }

        /// <summary>Points every unset reference to a game controller at the scene's one of that type.</summary>
        public static void Link()
        {
            var all = Engine.SceneObjects().SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList();
            foreach (var c in all)
                foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    if (typeof(MonoBehaviour).IsAssignableFrom(f.FieldType) && !IsEngineComponent(f.FieldType)
                        && !(f.GetValue(c) is UnityEngine.Object o && o != null))
                        f.SetValue(c, all.FirstOrDefault(f.FieldType.IsInstanceOfType));
        }

        /// <summary>A button wired, as in the scene file, to a public method with its one static argument.</summary>
        public static Button Button(string name, Transform parent, Component target, string method, object argument = null, float x = 0, float y = 0)
        {
            var go = Obj(name, parent, x, y, 160, 100);
            go.GetComponent<Image>().raycastTarget = true;
            var b = go.AddComponent<Button>();
            b.onClick.AddPersistentListener(target, method, argument);
            return b;
        }

        /// <summary>Wires a slider or dropdown's value change to a method (with the value, when it takes one).</summary>
        public static void OnChange(Selectable control, Component target, string method)
        {
            var m = Engine.FindMethod(target.GetType(), method);
            bool dynamic = m.GetParameters().Length == 1;
            if (control is Slider s) s.onValueChanged.AddPersistentListener(target, method, null, dynamic);
            if (control is Dropdown d) d.onValueChanged.AddPersistentListener(target, method, null, dynamic);
        }

        /// <summary>A popup: the window with its controller, and the dimming panel behind it that the controller shows and hides.</summary>
        public static T Window<T>(string name, Transform canvas, float w, float h) where T : Component
        {
            var panel = Obj(name + "Panel", canvas, 0, 0, 1080, 1920, active: false);
            var window = Obj("Window" + name, canvas, 0, 0, w, h).AddComponent<T>();
            // Both take touches, so that a finger on an open popup reaches nothing behind it.
            panel.GetComponent<Image>().raycastTarget = window.GetComponent<Image>().raycastTarget = true;
            typeof(T).GetField("GO_Window").SetValue(window, window.gameObject);
            typeof(T).GetField("GO_Panel").SetValue(window, panel);
            return window;
        }

        /// <summary>The window's open animation: back to full size and opacity, then the callback where there is one.</summary>
        public static DOTweenAnimation OpenAnimation(GameObject window, Component target = null, string callback = null, float duration = 0.3f)
        {
            var a = window.AddComponent<DOTweenAnimation>();
            a.duration = duration;
            if (target != null) a.onComplete.AddPersistentListener(target, callback);
            return a;
        }

        /// <summary>A sounds object with its five AudioSources in order: click, game, delete, warning, camera.</summary>
        public static SoundsController Sounds(Transform parent)
        {
            var go = new GameObject("Sounds");
            go.transform.SetParent(parent, false);
            for (int i = 0; i < 5; i++) go.AddComponent<AudioSource>();
            return go.AddComponent<SoundsController>();
        }
    }
}

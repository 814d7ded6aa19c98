// The example scene of the share widgets and the GIF recorder (dotnet run --project host -- share-example):
// the share buttons and labels, a camera with Record and Recorder, and the cube demo (cubes from the
// spawner, falling onto the killer below it, whose trigger removes them) as the changing content a recording captures.
using TalroDor;
using TalroDor.SharingSystem;
using TalroDor.VSGIF;
using UnityEngine;
using UnityEngine.UI;
using static Host.SceneKit;

namespace Host
{
    public static partial class Scenes
    {
        static void ShareExample()
        {
            // For the length of the load, Engine.SceneBuilder is replaced by one that ignores the
            // scene name and builds this scene's objects. The finally block puts the earlier
            // builder back even when the load throws.
            var build = Engine.SceneBuilder;
            Engine.SceneBuilder = _ => ShareExampleObjects();
            try { Engine.LoadSceneNow("share-example"); }
            finally { Engine.SceneBuilder = build; }
        }

        static void ShareExampleObjects()
        {
            // The camera carries Record, the GIF recorder, and the MainCamera tag, which Unity's
            // Camera.main looks up.
            var camera = new GameObject("Main Camera") { tag = "MainCamera" };
            camera.AddComponent<Camera>();
            camera.AddComponent<Record>();

            var canvas = Canvas();
            var share = new GameObject("VSSHARE").AddComponent<VSSHARE>();
            // m_rect and image are set by hand: VSSHARE writes the screenshot sprite into
            // icon.image only when it is non-null, and its Awake hides the icon until a screenshot
            // is shown.
            var icon = Obj("ScreenshotIcon", canvas, 300, 500, 270, 480).AddComponent<ScreenshotElement>();
            icon.m_rect = (RectTransform)icon.transform;
            icon.image = icon.GetComponent<Image>();
            share.screenshotIcon = icon;

            // Each widget gets a button of its own, wired to its handler: OnClickedButton for the
            // first three, OnClicked for the script-driven ones.
            Widget<BtnTakeScreenshot>("BtnTakeScreenshot", canvas, -300, 100, "OnClickedButton");
            Widget<BtnShowScreenshot>("BtnShowScreenshot", canvas, 0, 100, "OnClickedButton");
            Widget<BtnHideScreenshotIcon>("BtnHideScreenshotIcon", canvas, 300, 100, "OnClickedButton");
            Widget<TakeAndSendScreenshotFromScript>("TakeAndSendScreenshot", canvas, -300, -100, "OnClicked");
            Widget<TakeAndShowScreenshotFromScript>("TakeAndShowScreenshot", canvas, 0, -100, "OnClicked");
            Widget<OpenMoreGames>("OpenMoreGames", canvas, 300, -100, "OnClicked");

            var caption = Add<Text>("TextToDisplayOnTheScreenshot", canvas, 0, 800, 800, 80);
            caption.text = "YOUR TEXT HERE";
            var setter = caption.gameObject.AddComponent<TextToDisplayOnTheScreenshot>();
            // The fixed string is the button's one static argument, handed to
            // SetTextToDisplayOnTheScreenshot on each click.
            Button("ButtonCaption", canvas, setter, "SetTextToDisplayOnTheScreenshot", "Made with the share example", 0, 650);
            Add<Text>("TextEventAnimation", canvas, 0, -300, 800, 80).gameObject.AddComponent<TextEventAnimation>();

            Transform cube;
            // The cube is made inside the Engine.Asset() scope and used only as the spawner's
            // CubePrefab.
            using (Engine.Asset())
            {
                cube = new GameObject("Cube").transform;
                // A 50-unit box with a Rigidbody, so each spawned copy falls under gravity.
                cube.gameObject.AddComponent<BoxCollider>().size = new Vector3(50, 50, 50);
                cube.gameObject.AddComponent<Rigidbody>();
            }
            var spawner = new GameObject("CubeSpawner").AddComponent<CubeSpawner>();
            // Both sit at x 540, the middle of the 1080-wide screen; cubes start at y 1700 and
            // fall 300 units to the killer at y 1400.
            spawner.transform.position = new Vector3(540, 1700, 0);
            spawner.CubePrefab = cube;
            var killer = new GameObject("CubeKiller").AddComponent<CubeKiller>();
            killer.transform.position = new Vector3(540, 1400, 0);
            var trigger = killer.gameObject.AddComponent<BoxCollider>();
            // The trigger spans the whole 1080-unit width and 100 units in height, so every
            // falling cube passes into it.
            trigger.size = new Vector3(1080, 100, 100);
            trigger.isTrigger = true;
        }

        /// <summary>A widget on a button that the scene wires to it (the widget's own listener is off).</summary>
        static T Widget<T>(string name, Transform canvas, float x, float y, string method) where T : MonoBehaviour
        {
            var button = Obj(name, canvas, x, y, 160, 100).AddComponent<Button>();
            // Obj turns raycastTarget off; the button's Image needs it on to receive touches.
            button.GetComponent<Image>().raycastTarget = true;
            // The flag is looked up by name; a widget type without it gives null, and the ?. skips
            // the write, leaving the persistent listener as the button's only wiring.
            var flag = typeof(T).GetField("AddButtonListenerFromCode");
            var widget = (T)button.gameObject.AddComponent(typeof(T));
            flag?.SetValue(widget, false);
            button.onClick.AddPersistentListener(widget, method);
            return widget;
        }
    }
}

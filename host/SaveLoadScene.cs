// The save/load screen of the game scene: SaveLoadController and every object its inspector fields
// name, as the scene file would hold them.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using static Host.SceneKit;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>The preview parts of one slot, bottom to top (later siblings draw over earlier
        /// ones); a line or accessory layer is a child of its base. Names are the GO_Data* fields.</summary>
        static readonly string[][] SlotParts =
        {
            new[] { "GO_DataHairBackBase", "GO_DataHairBackLine", "GO_DataHairBackAcc" },
            new[] { "GO_DataBodyBase", "GO_DataBodyLine" },
            new[] { "GO_DataFaceAdorment" },
            new[] { "GO_DataEye" },
            new[] { "GO_DataEyeBrow" },
            new[] { "GO_DataMouth" },
            new[] { "GO_DataSocks" },
            new[] { "GO_DataShoes" },
            new[] { "GO_DataPants" },
            new[] { "GO_DataShirt" },
            new[] { "GO_DataAccNecklace" },
            new[] { "GO_DataPoseBase", "GO_DataPoseLine" },
            new[] { "GO_DataAccBag" },
            new[] { "GO_DataHairFrontBase", "GO_DataHairFrontLine", "GO_DataHairFrontAcc" },
            new[] { "GO_DataHairAddBase", "GO_DataHairAddLine", "GO_DataHairAddAcc" },
            new[] { "GO_DataAccEarring" },
            new[] { "GO_DataAccGlass" },
            new[] { "GO_DataAccHairband" },
        };

        /// <summary>
        /// The save/load screen. The controller sits on an object that stays active, so its Start
        /// (slots, migration, the notice wipe) runs with the scene; the window starts hidden and
        /// InitSaveLoad shows it. The live character parts (GO_Eyebrow, …) are GameController's
        /// objects of the same names, so build the game controller first.
        /// </summary>
        public static SaveLoadController SaveLoad(Transform canvas)
        {
            var sl = Obj("SaveLoad", canvas, 0, 0, 10, 10).AddComponent<SaveLoadController>();
            var window = Obj("WindowSaveLoad", canvas, 0, 0, 1080, 1920, active: false);
            sl.GO_SaveLoad = window;
            sl.Txt_Page = Add<Text>("Txt_Page", window.transform, 0, 650, 300, 80);
            Button("ButtonBefore", window.transform, sl, "OnClickBefore", null, -300, 650);
            Button("ButtonNext", window.transform, sl, "OnClickNext", null, 300, 650);

            const int slots = 3;
            var fields = typeof(SaveLoadController).GetFields(BindingFlags.Public | BindingFlags.Instance);
            var arrays = fields.Where(f => f.FieldType == typeof(GameObject[])).ToDictionary(f => f.Name, f => new GameObject[slots]);
            sl.Txt_Data = new Text[slots];
            for (int k = 0; k < slots; k++)
            {
                var cell = Button("Slot" + k, window.transform, sl, "OnSelectedSlot", k, (k - 1) * 350, 50).gameObject;
                ((RectTransform)cell.transform).sizeDelta = new Vector2(320, 900);
                arrays["GO_DataUnselected"][k] = Obj("Unselected", cell.transform, 0, 0, 320, 900);
                arrays["GO_DataSelected"][k] = Obj("Selected", cell.transform, 0, 0, 320, 900, active: false);
                sl.Txt_Data[k] = Add<Text>("Txt_Data", cell.transform, 0, 400, 200, 60);
                // The parts take the catalogue's sizes and positions of the full-size character.
                var character = Obj("Character", cell.transform, 0, -50, 1080, 1920);
                character.transform.localScale = new Vector3(0.28f, 0.28f, 1);
                foreach (var part in SlotParts)
                {
                    var baseObj = Obj(part[0].Substring("GO_Data".Length), character.transform);
                    arrays[part[0]][k] = baseObj;
                    foreach (var layer in part.Skip(1))
                        arrays[layer][k] = Obj(layer.Substring("GO_Data".Length), baseObj.transform, active: false);
                }
            }
            foreach (var f in fields.Where(f => arrays.ContainsKey(f.Name))) f.SetValue(sl, arrays[f.Name]);

            // The screen's buttons sit above the banner; GameController (NoAds) knows them by these names.
            var game = Engine.SceneObjects().Select(g => g.GetComponent<GameController>()).FirstOrDefault(c => c != null);
            foreach (var (field, method, x, y) in new[] { ("GO_ButtonSave", "OnClickSave", -300, -650), ("GO_ButtonLoad", "OnClickLoad", 0, -650),
                ("GO_ButtonDeleteData", "OnClickDeleteData", 300, -650), ("GO_ButtonExit", "OnClickSaveLoadExit", 400, 850) })
            {
                var button = Button(field, window.transform, sl, method, null, x, y).gameObject;
                if (game != null) typeof(GameController).GetField(field).SetValue(game, button);
            }

            // The live character: GameController's parts under the same field names; the body is its GO_Body.
            if (game != null)
            {
                sl.GO_BodyBase = game.GO_Body;
                if (game.GO_Body != null) sl.GO_BodyLine = Obj("GO_BodyLine", game.GO_Body.transform, active: false);
                foreach (var f in fields.Where(f => f.FieldType == typeof(GameObject) && f.GetValue(sl) == null))
                    if (typeof(GameController).GetField(f.Name)?.GetValue(game) is GameObject part) f.SetValue(sl, part);
            }
            Fill(sl);
            return sl;
        }
    }
}

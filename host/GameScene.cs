// The game scene, 04.Game, and the prefabs that its scripts load by path.
using System.Linq;
using DG.Tweening;
using TalroDor.SharingSystem;
using TalroDor.VSGIF;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using static Host.SceneKit;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// One prefab per group, each named Image_&lt;group&gt; and tagged with the group name.
        /// </summary>
        static readonly string[] MultiGroups = { "EtcFront", "EtcBack", "Pet", "SpeechBubble", "Font" };

        /// <summary>Prefabs that scripts load by path: the multi items, Prefab/Image_EtcFront … Image_Font.</summary>
        public static void BuildPrefabs()
        {
            using (Engine.Asset())
                foreach (var group in MultiGroups)
                {
                    var item = Obj("Image_" + group, null, 0, 0, 200, 200);
                    item.tag = group;
                    // These are the same components Character gives a draggable part, but this
                    // EventTrigger gets no entries.
                    item.GetComponent<Image>().raycastTarget = true;
                    item.AddComponent<Animator>();
                    item.AddComponent<BoxCollider2D>();
                    item.AddComponent<EventTrigger>();
                    if (group == "SpeechBubble")
                    {
                        // Only the speech bubble carries an InputField, with its own Text as the
                        // text component; the field starts disabled.
                        var field = Add<InputField>("InputField", item.transform, 0, 0, 300, 120);
                        field.textComponent = Add<Text>("Text", field.transform, 0, 0, 300, 120);
                        field.enabled = false;
                    }
                    // The GameHost constructor clears this table just before calling BuildPrefabs,
                    // so each host rebuilds it.
                    Resources.Built["Prefab/Image_" + group] = item;
                }
        }

        /// <summary>
        /// Objects are created in drawing order, with later ones drawn over earlier ones, and
        /// several steps read fields set by earlier steps. Character and Controls read PD_Data. The
        /// drag entries need gc.DD. SaveLoad looks up this GameController and copies its part
        /// fields. Capture finds the camera by its name.
        /// </summary>
        static void Game()
        {
            var canvas = Canvas();
            new GameObject("Main Camera", typeof(Camera), typeof(Record)).tag = "MainCamera";
            new GameObject("VSSHARE", typeof(VSSHARE));
            var events = new GameObject("EventSystem", typeof(EventSystem)).GetComponent<EventSystem>();
            var sounds = Sounds(canvas);
            var gc = new GameObject("GameController", typeof(GameController)).GetComponent<GameController>();
            gc.eventSystem = events;
            gc.SC_Sounds = sounds;
            gc.GO_Canvas = canvas.gameObject;
            // The 26 assets are Data/DataA to Data/DataZ, with index i loading letter 'A'+i.
            // Indices 0 to 23 are the item categories; 24 and 25 feed the skin and hair swatches.
            gc.PD_Data = Enumerable.Range(0, 26).Select(i => Resources.Load<PastelData>("Data/Data" + (char)('A' + i))).ToArray();

            gc.PC_Android = new GameObject("PermissionCheck", typeof(PermissionCheck)).GetComponent<PermissionCheck>();
            // DD must exist before Character, whose drag entries bind to it.
            gc.DD = new GameObject("DragDrop", typeof(DragDropController)).GetComponent<DragDropController>();
            gc.GO_Background = Obj("GO_Background", canvas, 0, 0, 1080, 1920);
            Character(gc, canvas);
            Controls(gc, canvas);
            Menus(gc, canvas);

            // The windows are created after the character and controls, so they draw over them.
            gc.GO_WindowSetting = Setting(canvas).gameObject;
            gc.GO_WindowTutorial = Tutorial(canvas).gameObject;
            var shop = Shop(canvas);
            gc.GO_WindowInApp = shop.gameObject;
            gc.GO_WindowInAppBuy = shop.IBC_Controller.gameObject;
            // Called after Character and Menus, because SaveLoad copies GO_Body and the other part
            // fields from this controller and writes its save/load buttons back into it.
            gc.SL_Controller = SaveLoad(canvas);
            // The info popup answers the shop and the save/load screen, so it is drawn above them.
            gc.GO_WindowInfo = Info(canvas).gameObject;
            Fill(gc, canvas);
            // Runs last; it finds the camera created above by the name "Main Camera".
            Capture(gc);
        }

        /// <summary>The character: its parts under GO_GameObjects in drawing order, the default look shown.</summary>
        static void Character(GameController gc, Transform canvas)
        {
            var root = Obj("GO_GameObjects", canvas, 0, 155, 1080, 1500);
            gc.GO_GameObjects = root;
            // Creates a part under the root, or under a given base, and adds an Animator. A
            // draggable part also gets a raycast target, a collider and four trigger entries bound
            // to gc.DD. The object is then stored in the GameController field of the same name. A
            // name without a public field makes GetField return null, and the SetValue call then
            // throws.
            GameObject Part(string field, bool active = false, bool drag = false, GameObject under = null)
            {
                var go = Obj(field, (under ?? root).transform, 0, 0, 200, 200, active);
                go.AddComponent<Animator>();
                if (drag)
                {
                    go.GetComponent<Image>().raycastTarget = true;
                    go.AddComponent<BoxCollider2D>();
                    var trigger = go.AddComponent<EventTrigger>();
                    foreach (var (type, method) in new[] { (EventTriggerType.PointerDown, "OnPointerDown"), (EventTriggerType.PointerUp, "OnPointerUp"),
                                                           (EventTriggerType.BeginDrag, "OnDragBegin"), (EventTriggerType.Drag, "OnDrag") })
                    {
                        var entry = new EventTrigger.Entry { eventID = type };
                        entry.callback.AddPersistentListener(gc.DD, method);
                        trigger.triggers.Add(entry);
                    }
                }
                typeof(GameController).GetField(field).SetValue(gc, go);
                return go;
            }
            // GO_EtcBack comes first, so it draws behind every other part.
            Part("GO_EtcBack", true);
            // A hair's line and accessory layers, and the pose's line, lie on their base: they move, flip and hide with it.
            Part("GO_HairBackBase");
            foreach (var f in new[] { "GO_HairBackLine", "GO_HairBackAcc" }) Part(f, under: gc.GO_HairBackBase);
            // The body is shown from the start, and its Image is kept as the skin image.
            gc.Img_Skin = Part("GO_Body", true).GetComponent<Image>();
            ((RectTransform)gc.GO_Body.transform).sizeDelta = new Vector2(500, 1300);
            gc.GO_Body.transform.localPosition = new Vector3(0, -100, 0);
            foreach (var f in new[] { "GO_Socks", "GO_Shoes", "GO_Pants", "GO_Shirt", "GO_PoseBase" }) Part(f, drag: true);
            Part("GO_PoseLine", under: gc.GO_PoseBase);
            Part("GO_AccNecklace");
            Part("GO_AccBag", drag: true);
            Part("GO_FaceAdorment");
            Part("GO_Eyebrow", true);
            Part("GO_Eye", true);
            Part("GO_Mouth", true);
            Part("GO_AccEarring");
            Part("GO_HairAddBase", drag: true);
            foreach (var f in new[] { "GO_HairAddLine", "GO_HairAddAcc" }) Part(f, under: gc.GO_HairAddBase);
            Part("GO_HairFrontBase", true);
            foreach (var f in new[] { "GO_HairFrontLine", "GO_HairFrontAcc" }) Part(f, under: gc.GO_HairFrontBase);
            Part("GO_AccHairband", drag: true);
            Part("GO_AccGlass", drag: true);
            // These four are active and created last, so they draw above the whole character.
            foreach (var f in new[] { "GO_SpeechBubble", "GO_Pet", "GO_EtcFront", "GO_Font" }) Part(f, true);

            // The art the scene file holds on each part, the first item of its category; eyebrow, eye, mouth and front hair are shown.
            var parts = new[] { gc.GO_Eyebrow, gc.GO_Eye, gc.GO_Mouth, gc.GO_FaceAdorment, gc.GO_HairFrontBase, gc.GO_HairBackBase, gc.GO_HairAddBase, gc.GO_Shirt,
                                gc.GO_Pants, null, gc.GO_PoseBase, gc.GO_Socks, gc.GO_Shoes, gc.GO_AccNecklace, gc.GO_AccEarring, gc.GO_AccBag, gc.GO_AccHairband, gc.GO_AccGlass };
            // An element's index in the array is its category. GO_Eyebrow at 0 takes PD_Data[0]
            // and a sprite from Images/A, and GO_Shirt at 7 takes PD_Data[7] and Images/H. Index 9
            // is null, so that category sets no part.
            foreach (var (part, c) in parts.Select((p, c) => (p, c)).Where(p => p.p != null))
            {
                var item = gc.PD_Data[c].Llist[0];
                ((RectTransform)part.transform).sizeDelta = new Vector2(item.iWidth, item.iHeight);
                part.transform.localPosition = new Vector3(item.iXPosition, item.iYPosition, 0);
                // The sprite path is the category letter followed by the first item's code.
                part.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/" + (char)('A' + c) + "/" + item.sCode);
            }
        }

        /// <summary>The edit buttons beside the character, the trash, the category tabs and the item lists.</summary>
        static void Controls(GameController gc, Transform canvas)
        {
            // Icons are picked by their position in the loaded UI sheet: tab c uses 2*c, and the
            // edit buttons use the fixed indices below.
            var icons = Resources.LoadAll<Sprite>("UI/UI");
            gc.GO_WindowColor = Obj("GO_WindowColor", canvas, -330, 247, 360, 200);
            gc.SR_Color = gc.GO_WindowColor.AddComponent<ScrollRect>();
            gc.GO_CategoryColorSkin = Obj("GO_CategoryColorSkin", gc.GO_WindowColor.transform, 0, 0, 360, 200);
            // Skin swatches are shown first and hair swatches start hidden; the scroll content
            // below starts on skin too.
            gc.GO_CategoryColorHair = Obj("GO_CategoryColorHair", gc.GO_WindowColor.transform, 0, 0, 360, 200, active: false);
            // One skin swatch per PD_Data[24] entry, with the entry's index as its argument, at x
            // = -140 + 70i.
            for (int i = 0; i < gc.PD_Data[24].Llist.Count; i++)
                Button("Skin" + i, gc.GO_CategoryColorSkin.transform, gc, "OnClickColorItem", i, -140 + i * 70, 0);
            // The bound is inclusive half the count, so 10 hair entries give six swatches, i from
            // 0 to 5.
            for (int i = 0; i <= gc.PD_Data[25].Llist.Count / 2; i++)
                Button("Hair" + i, gc.GO_CategoryColorHair.transform, gc, "OnClickColorItem", i, -140 + i * 70, 0);
            // The swatches lie side by side, 60 wide and 70 apart, so that a finger reaches each one.
            foreach (var swatch in gc.GO_WindowColor.GetComponentsInChildren<Button>(true))
                ((RectTransform)swatch.transform).sizeDelta = new Vector2(60, 100);
            gc.SR_Color.content = (RectTransform)gc.GO_CategoryColorSkin.transform;

            // GO_ButtonColor and GO_ButtonLayer are placed at the same point.
            gc.GO_ButtonColor = Button("GO_ButtonColor", canvas, gc, "OnClickColor", null, -470, 15).gameObject;
            gc.GO_ButtonLayer = Button("GO_ButtonLayer", canvas, gc, "OnClickLayer", null, -470, 15).gameObject;
            gc.GO_ButtonMirror = Button("GO_ButtonMirror", canvas, gc, "OnClickMirror", null, -470, -85).gameObject;
            gc.GO_ButtonToggle = Button("GO_ButtonToggle", canvas, gc, "OnClickToggleMenu", null, -470, -185).gameObject;
            gc.GO_ButtonDelete = Button("GO_ButtonDelete", canvas, gc, "OnClickDelete", null, 470, -185).gameObject;
            gc.GO_ButtonUndo = Button("GO_ButtonUndo", canvas, gc, "OnClickUndo", null, 470, 15).gameObject;
            gc.GO_ButtonRedo = Button("GO_ButtonRedo", canvas, gc, "OnClickRedo", null, 470, -85).gameObject;
            foreach (var (button, icon) in new[] { (gc.GO_ButtonMirror, 91), (gc.GO_ButtonToggle, 84), (gc.GO_ButtonUndo, 94), (gc.GO_ButtonRedo, 96), (gc.GO_ButtonLayer, 89) })
                button.GetComponent<Image>().sprite = icons[icon];

            // The trash lies at the foot of the screen, below every part at rest, so that only a drag reaches it.
            gc.GO_TrashArea = Obj("GO_TrashArea", canvas, 0, -760, 1080, 200);
            // The alpha is 200 of 255, so parts behind the trash area stay visible.
            gc.GO_TrashArea.GetComponent<Image>().color = new Color(0x78 / 255f, 0x19 / 255f, 0x19 / 255f, 0xC8 / 255f);
            gc.GO_TrashArea.AddComponent<BoxCollider2D>().isTrigger = true;
            // The trigger collider is given the full size of the trash area.
            gc.GO_TrashArea.GetComponent<BoxCollider2D>().size = new Vector2(1080, 200);
            gc.GO_TrashArea.AddComponent<DOTweenAnimation>();
            gc.GO_TrashArea.AddComponent<Trash>();

            gc.GO_MenuCategory = Obj("GO_MenuCategory", canvas, 0, -290, 1080, 200);
            gc.GO_MenuClothes = Obj("GO_MenuClothes", canvas, 0, -495, 1080, 220);
            gc.SR_Clothes = gc.GO_MenuClothes.AddComponent<ScrollRect>();
            // The 24 tabs and lists match PD_Data categories 0 to 23.
            gc.Img_Category = new Image[24];
            gc.GO_Category = new GameObject[24];
            for (int c = 0; c < 24; c++)
            {
                // Tabs form two rows of twelve, 90 apart. Tab 13 is in column 1 of the lower row,
                // at x -405 and y -45.
                var tab = Button("Tab" + c, gc.GO_MenuCategory.transform, gc, "OnClickCategory", c, -495 + c % 12 * 90, c < 12 ? 45 : -45);
                ((RectTransform)tab.transform).sizeDelta = new Vector2(80, 80);
                gc.Img_Category[c] = tab.GetComponent<Image>();
                gc.Img_Category[c].sprite = icons[2 * c];
                // Only category 0's list starts active, matching the scroll content set below.
                var list = gc.GO_Category[c] = Obj("GO_Category" + c, gc.GO_MenuClothes.transform, 0, 0, 1080, 220, active: c == 0);
                var items = gc.PD_Data[c].Llist;
                for (int i = 0, n = 0; i < items.Count; i++)
                {
                    // Category 21 places only even entries. n counts placed buttons, so there are
                    // no gaps: i = 0, 2, 4 give n = 0, 1, 2, x = -450, -290, -130, and arguments
                    // 0, 1, 2.
                    if (c == 21 && i % 2 == 1) continue;
                    // Categories 0 to 17 call OnClickItem, 18 to 22 call OnClickMultiItems, and 23
                    // calls OnClickBackground.
                    string method = c < 18 ? "OnClickItem" : c < 23 ? "OnClickMultiItems" : "OnClickBackground";
                    // A speech bubble is chosen by its number; its entries are the pair 2k, 2k+1.
                    Button("Item_" + items[i].sCode.TrimStart('#'), list.transform, gc, method, c == 21 ? i / 2 : i, -450 + n++ * 160, 0);
                }
            }
            gc.SR_Clothes.content = (RectTransform)gc.GO_Category[0].transform;
        }

        /// <summary>The top bar, the game menu with its eight entries (one is the other-games button), and the full-screen and capture buttons.</summary>
        static void Menus(GameController gc, Transform canvas)
        {
            gc.GO_ButtonMenu = Button("GO_ButtonMenu", canvas, gc, "OnClickMenu", null, -450, 780).gameObject;
            gc.GO_ButtonInapp = Button("GO_ButtonInapp", canvas, gc, "OnClickInApp", null, 450, 780).gameObject;

            // The panel is a full-screen button that calls OnClickMenu, the same method as the
            // menu button.
            gc.GO_MenuPanel = Button("GO_MenuPanel", canvas, gc, "OnClickMenu", null, 0, 0).gameObject;
            ((RectTransform)gc.GO_MenuPanel.transform).sizeDelta = new Vector2(1080, 1920);
            gc.GO_SubMenu = Obj("GO_SubMenu", canvas, -300, 300, 400, 900, active: false);
            var entries = new[] { ("Txt_FullScreen", "OnClickFullScreen"), ("Txt_Share", "OnClickShare"), ("Txt_Init", "OnClickInit"),
                ("Txt_SaveLoad", "OnClickSaveLoad"), ("Txt_Settings", "OnClickSetting"), ("Txt_Tutorial", "OnClickTutorial"),
                ("Txt_OtherGames", "OnClickOtherGames"), ("Txt_Exit", "OnClickExit") };
            for (int i = 0; i < entries.Length; i++)
            {
                // Each button name drops the "OnClick" prefix, so OnClickFullScreen becomes
                // ButtonFullScreen. The eight entries step down by 110, from y 385 to -385.
                var button = Button("Button" + entries[i].Item2.Substring(7), gc.GO_SubMenu.transform, gc, entries[i].Item2, null, 0, 385 - i * 110);
                ((RectTransform)button.transform).sizeDelta = new Vector2(380, 100);
                // Each entry's Text is stored by reflection in the GameController field named by
                // the entry, so that name must be a public field.
                typeof(GameController).GetField(entries[i].Item1).SetValue(gc, Add<Text>(entries[i].Item1, button.transform, 0, 0, 380, 100));
                // The other-games button is this entry: full screen and NoAds leave it alone, as they do what the menu holds.
                if (entries[i].Item1 == "Txt_OtherGames") gc.GO_ButtonOtherGames = button.gameObject;
            }

            // The full-screen cancel button sits at the same point as the in-app button.
            gc.GO_ButtonFullScreenCancel = Button("GO_ButtonFullScreenCancel", canvas, gc, "OnClickFullScreenCancel", null, 450, 780).gameObject;
            gc.GO_ButtonPicture = Button("GO_ButtonPicture", canvas, gc, "OnClickPicture", null, -150, -800).gameObject;
            gc.GO_ButtonMovie = Button("GO_ButtonMovie", canvas, gc, "OnClickMovie", null, 150, -800).gameObject;
            gc.GO_Flash = Obj("GO_Flash", canvas, 0, 0, 1080, 1920);
            gc.GO_RecordingBackground = Obj("GO_RecordingBackground", canvas, 0, 0, 1080, 1920);
            gc.GO_Recording = Obj("GO_Recording", canvas, 0, 0, 800, 300);
            gc.Txt_Recording = Add<Text>("Txt_Recording", gc.GO_Recording.transform, 0, 0, 800, 300);
            // The capture buttons, flash and recording overlays all start hidden.
            foreach (var go in new[] { gc.GO_ButtonPicture, gc.GO_ButtonMovie, gc.GO_Flash, gc.GO_RecordingBackground, gc.GO_Recording })
                go.SetActive(false);
        }

        /// <summary>The info and confirm popup: InfoController sits on its window, which starts shown so that it wakes.</summary>
        static InfoController Info(Transform canvas)
        {
            var info = Window<InfoController>("Info", canvas, 900, 700);
            info.Txt_Info = Add<Text>("Txt_Info", info.transform, 0, 100, 800, 400);
            // All six buttons sit at y -250 and are stored by reflection in the InfoController
            // fields of the same names. Four of them share x -200.
            foreach (var (field, method, x) in new[] { ("GO_ButtonOkay", "OnClickClose", 0), ("GO_ButtonAccept", "OnClickWarning", -200),
                ("GO_ButtonCancel", "OnClickClose", 200), ("GO_ButtonDeleteAllItems", "OnClickDeleteAllItems", -200),
                ("GO_ButtonDeleteSave", "OnClickDeleteSaveData", -200), ("GO_ButtonOverwrite", "OnClickOverwrite", -200) })
                typeof(InfoController).GetField(field).SetValue(info, Button(field, info.transform, info, method, null, x, -250).gameObject);
            OpenAnimation(info.gameObject);
            return info;
        }

        static SettingController Setting(Transform canvas)
        {
            var setting = Window<SettingController>("Setting", canvas, 900, 1000);
            setting.S_MusicVolume = Add<Slider>("S_MusicVolume", setting.transform, 0, 250, 600, 60);
            setting.S_SoundVolume = Add<Slider>("S_SoundVolume", setting.transform, 0, 50, 600, 60);
            setting.D_Language = Add<Dropdown>("D_Language", setting.transform, 0, -150, 600, 80);
            foreach (Selectable control in new Selectable[] { setting.S_MusicVolume, setting.S_SoundVolume, setting.D_Language })
                control.GetComponent<Image>().raycastTarget = true;
            // The option order sets the index, so English is 0, Japanese 1 and Korean 2. The line
            // "tap SettingController.OnChangeLanguage 2" selects the third option if that listener
            // is wired.
            foreach (var language in new[] { "English", "日本語", "한국어" }) setting.D_Language.options.Add(new Dropdown.OptionData(language));
            OnChange(setting.S_MusicVolume, setting, "Slider_MusicVolume");
            OnChange(setting.S_SoundVolume, setting, "Slider_SoundVolume");
            OnChange(setting.D_Language, setting, "OnChangeLanguage");
            Fill(setting);
            Button("ButtonClose", setting.transform, setting, "OnClickClose", null, 0, -400);
            OpenAnimation(setting.gameObject);
            return setting;
        }

        static TutorialController Tutorial(Transform canvas)
        {
            // The close, previous and next buttons share one row at y -700.
            var tutorial = Window<TutorialController>("Tutorial", canvas, 1000, 1600);
            Fill(tutorial);
            Button("ButtonNext", tutorial.transform, tutorial, "OnClickNext", null, 300, -700);
            Button("ButtonPrev", tutorial.transform, tutorial, "OnClickPrev", null, -300, -700);
            Button("ButtonClose", tutorial.transform, tutorial, "OnClickClose", null, 0, -700);
            OpenAnimation(tutorial.gameObject);
            return tutorial;
        }
    }
}

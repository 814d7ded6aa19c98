/*
 * Tests the dress-up game scene. Each test builds a Session, moves it from the menu into the game
 * with ToMenu and ToGame, and drives GameController, InfoController and SettingController by named
 * taps, pointer events, key presses and waits. Assertions read the scene back through small
 * helpers that look objects up by name and return their sprite name, colour, active flag, local
 * position or sibling index. The first block covers one feature per test; the second pins down the
 * rules beneath them, such as how far undo reaches, when the trash deletes, and how mirroring and
 * depth bands work. Many tests end by requiring Engine.Errors to be empty, so any error logged
 * during the sequence fails them.
 */
using System;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Program.Tests.Session;
using static System.FormattableString;

namespace Program.Tests
{
    /// <summary>Dressing up in the game scene: tabs, items, multi items, drag and trash, delete, undo and redo, mirror, layer, colours, menus.</summary>
    public class DressUpTests
    {
        /// <summary>
        /// Each test gets a new Session already moved into the game scene; callers dispose it with
        /// using.
        /// </summary>
        static Session InGame() => new Session().ToMenu().ToGame();

        static Image Img(string name) => Find(name).GetComponent<Image>();
        /// <summary>
        /// Returns null when the Image has no sprite, which the plain-colour background case relies
        /// on.
        /// </summary>
        static string SpriteOf(string name) => Img(name).sprite?.name;
        /// <summary>
        /// The colour's string form, which the tests compare with hex strings such as "#FFFFFFFF".
        /// </summary>
        static string ColourOf(string name) => Img(name).color.ToString();
        /// <summary>
        /// Reads only the object's own activeSelf flag and ignores its parents.
        /// </summary>
        static bool On(string name) => Find(name).activeSelf;
        static Vector3 At(string name) => Find(name).transform.localPosition;
        /// <summary>
        /// Sibling index under the parent. In Unity UI a later sibling draws on top, so the layer
        /// and drag tests compare these.
        /// </summary>
        static int Order(string name) => Find(name).transform.GetSiblingIndex();
        static string Info => Find("Txt_Info").GetComponent<Text>().text;
        /// <summary>
        /// Names of a group's direct children in sibling order, read by enumerating the group's
        /// Transform.
        /// </summary>
        static string[] Names(string group) => Find(group).transform.Cast<Transform>().Select(t => t.name).ToArray();
        /// <summary>A finger drags an item's point from (x0, y0) to (x1, y1) in steps. The drag begins only past the game's
        /// threshold (82 px), so the finger first goes 100 px that way, then on by the whole way, and the item follows it.</summary>
        static string[] Drag(float x0, float y0, float x1, float y1)
        {
            // The floor of 1 keeps a zero-length drag from dividing by zero. In that case sx and
            // sy are 0, the finger never passes the threshold, and the gesture acts as a tap.
            float length = MathF.Max(1, MathF.Sqrt((x1 - x0) * (x1 - x0) + (y1 - y0) * (y1 - y0)));
            // The unit direction scaled to 100 px. Example: Drag(790, 1615, 790, 150) gives length
            // 1465, sx 0 and sy -100. The events are down at 790 1615, drag to 790 1515, drag to
            // 790 50, and up at 790 50.
            float sx = (x1 - x0) / length * 100, sy = (y1 - y0) / length * 100;
            // Invariant formats the coordinates with a dot as the decimal point, whatever the
            // machine's culture, so the command parser reads them the same way everywhere.
            return new[] { Invariant($"pointer down {x0} {y0}"), Invariant($"pointer drag {x0 + sx} {y0 + sy}"),
                           Invariant($"pointer drag {x1 + sx} {y1 + sy}"), Invariant($"pointer up {x1 + sx} {y1 + sy}") };
        }

        // ------------------------------------------------------------------ one test per job

        [Fact]
        public void ATabShowsItsListAndOnlyTheColourLayerAndUndoButtonsItsCategoryUses()
        {
            using var s = InGame();
            // Category 4 uses the hair palette, so the colour button shows with the hair set and
            // not the skin set, and there is no layer button.
            s.Run("tap GameController.OnClickCategory 4");
            Assert.Equal(("UI_0", "UI_9"), (SpriteOf("Tab0"), SpriteOf("Tab4")));
            Assert.True(Shown("GO_Category4") && !Shown("GO_Category0"));
            // Assert.Same shows that the clothes scroll view now points at the chosen tab's own
            // list object.
            Assert.Same(Find("GO_Category4").transform, The<GameController>().SR_Clothes.content);
            Assert.True(Shown("GO_ButtonColor") && On("GO_CategoryColorHair") && !On("GO_CategoryColorSkin") && !Shown("GO_ButtonLayer"));
            // Category 13 swaps the colour button for the layer button. Category 21 shows none of
            // the four side buttons. Category 10 shows undo, redo and colour with the skin
            // palette.
            s.Run("tap GameController.OnClickCategory 13");
            Assert.True(Shown("GO_ButtonLayer") && !Shown("GO_ButtonColor") && Shown("GO_ButtonUndo"));
            Assert.Equal("UI_89", SpriteOf("GO_ButtonLayer"));
            s.Run("tap GameController.OnClickCategory 21");
            Assert.False(Shown("GO_ButtonUndo") || Shown("GO_ButtonRedo") || Shown("GO_ButtonLayer") || Shown("GO_ButtonColor"));
            s.Run("tap GameController.OnClickCategory 10");
            Assert.True(Shown("GO_ButtonUndo") && Shown("GO_ButtonRedo") && Shown("GO_ButtonColor") && On("GO_CategoryColorSkin"));
        }

        [Fact]
        public void AnItemShowsItsStillOrAnimatedArtAtItsCatalogueSizeAndPlaceMirroredWhenAskedWithHairLayersAndThePoseLine()
        {
            using var s = InGame();
            s.Run("tap GameController.OnClickCategory 15", "tap GameController.OnClickItem 1");
            var bag = (RectTransform)Find("GO_AccBag").transform;
            Assert.Equal(("P0020", new Vector2(200, 200), 230f, -150f, 1f), (SpriteOf("GO_AccBag"), bag.sizeDelta, bag.localPosition.x, bag.localPosition.y, bag.localScale.x));
            // With mirror on, the next chosen item is placed mirrored: x changes sign to -230,
            // scale x becomes -1, and the mirror button switches to UI_90.
            s.Run("tap GameController.OnClickMirror", "tap GameController.OnClickItem 0");
            Assert.Equal(("P0010", -230f, -1f, "UI_90"), (SpriteOf("GO_AccBag"), bag.localPosition.x, bag.localScale.x, SpriteOf("GO_ButtonMirror")));

            s.Run("tap GameController.OnClickCategory 1", "tap GameController.OnClickItem 2");
            // An animated item gets an animator controller carrying the same name as its sprite.
            Assert.Equal("B0021", Find("GO_Eye").GetComponent<Animator>().runtimeAnimatorController.name);
            Assert.Equal("B0021", SpriteOf("GO_Eye"));

            // A colour picked before the hair item is applied to it. Base and line parts are
            // loaded and tinted separately, and the hair accessory part stays off.
            s.Run("tap GameController.OnClickCategory 4", "tap GameController.OnClickColor", "tap GameController.OnClickColorItem 1", "tap GameController.OnClickItem 1");
            Assert.Equal(("E0020B", "#FFE08CFF", "E0020L", "#A07828FF"), (SpriteOf("GO_HairFrontBase"), ColourOf("GO_HairFrontBase"), SpriteOf("GO_HairFrontLine"), ColourOf("GO_HairFrontLine")));
            Assert.True(Shown("GO_HairFrontLine") && !On("GO_HairFrontAcc"));

            // Pose item 1 has a line layer over a skin-tinted base. Item 0 has none, so its base
            // loads its own art in plain white and the line object is turned off.
            s.Run("tap GameController.OnClickCategory 10", "tap GameController.OnClickItem 1");
            Assert.True(Shown("GO_PoseBase") && Shown("GO_PoseLine"));
            Assert.Equal(("K0020C", "#FFE6D2FF"), (SpriteOf("GO_PoseLine"), ColourOf("GO_PoseBase")));
            s.Run("tap GameController.OnClickItem 0");
            Assert.Equal(("K0010O", "#FFFFFFFF"), (SpriteOf("GO_PoseBase"), ColourOf("GO_PoseBase")));
            Assert.False(On("GO_PoseLine"));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void MultiItemsComeFromTheirPrefabNamedAndStackedBubblesWithTheirTextFieldAndStopAtTheLimit()
        {
            using var s = InGame();
            // Each multi item is a new child of its group, named after the group with a running
            // index. Its z rises by one per item from the group's base of 600.
            s.Run("tap GameController.OnClickCategory 20", "tap GameController.OnClickMultiItems 0", "tap GameController.OnClickMultiItems 1");
            Assert.Equal(new[] { "Image_Pet0", "Image_Pet1" }, Names("GO_Pet"));
            Assert.Equal((600f, 601f), (At("Image_Pet0").z, At("Image_Pet1").z));
            Assert.Equal(("U0020", "Pet"), (SpriteOf("Image_Pet1"), Find("Image_Pet1").tag));

            s.Run("tap GameController.OnClickCategory 21", "tap GameController.OnClickMultiItems 1");
            // Passing true lets the search reach the text field even if it is inactive.
            var field = Find("Image_SpeechBubble0").GetComponentInChildren<InputField>(true);
            Assert.Equal("V0020", SpriteOf("Image_SpeechBubble0"));
            // The bubble's text field takes the catalogue's size, offset and text colour.
            Assert.Equal((new Vector2(300, 120), 10f, "#C83232FF"), (((RectTransform)field.transform).sizeDelta, field.transform.localPosition.y, field.textComponent.color.ToString()));

            s.Run("tap GameController.OnClickCategory 22");
            // 301 taps against a limit of 300: the last tap adds nothing and opens the info window
            // with the limit message instead.
            s.Run(Enumerable.Repeat("tap GameController.OnClickMultiItems 0", 301).ToArray());
            Assert.Equal(300, Find("GO_Font").transform.childCount);
            Assert.Equal("Maximum number of items reaches.\n\n300", Info);
            Assert.True(Shown("WindowInfo"));
        }

        [Fact]
        public void DraggingMovesAnItemAndPutsItBackTheTrashDeletesATapOnABubbleEditsItAndPopupsStopIt()
        {
            using var s = InGame();
            s.Run("tap GameController.OnClickCategory 7", "tap GameController.OnClickItem 0");
            int place = Order("GO_Shirt");
            // Pressing on the shirt raises it to the last sibling of GO_GameObjects and, for the
            // length of the press, swaps the category menu for the trash area.
            s.Run("pointer down 540 1075");
            Assert.True(Shown("GO_TrashArea") && !Shown("GO_MenuCategory"));
            Assert.Equal(Find("GO_GameObjects").transform.childCount - 1, Order("GO_Shirt"));
            // The drag begins 100 px on, past the threshold; from there the shirt follows the finger.
            s.Run("pointer drag 540 1175", "pointer drag 640 1275", "pointer up 640 1275");
            Assert.Equal((640f, 1175f), (Find("GO_Shirt").transform.position.x, Find("GO_Shirt").transform.position.y));
            // On release the shirt returns to its former sibling index and the category menu comes
            // back.
            Assert.Equal(place, Order("GO_Shirt"));
            Assert.True(Shown("GO_MenuCategory") && !Shown("GO_TrashArea") && Shown("GO_Shirt"));

            // While the finger is over the trash, the trash is tinted #DC3232; lifting the finger
            // there turns the shirt off.
            s.Run("pointer down 640 1175", "pointer drag 640 1075", "pointer drag 640 250");
            Assert.StartsWith("#DC3232", ColourOf("GO_TrashArea"));
            s.Run("pointer up 640 250");
            Assert.False(On("GO_Shirt"));

            s.Run("tap GameController.OnClickCategory 21", "tap GameController.OnClickMultiItems 0");
            // A bubble dragged into the trash is destroyed outright, unlike the shirt, which is
            // only turned off.
            s.Run(Drag(790, 1615, 790, 150));
            Assert.Null(Find("Image_SpeechBubble0"));
            // A finger that wobbles less than the threshold still taps.
            s.Run("tap GameController.OnClickMultiItems 0", "pointer down 790 1615", "pointer drag 800 1625", "pointer up 800 1625");
            var field = Find("Image_SpeechBubble0").GetComponentInChildren<InputField>();
            // The tap opens the bubble for editing with its text field enabled and focused.
            Assert.True(field.enabled && field.isFocused);

            // With the delete dialog open after its half-second opening, a drag neither moves the
            // bubble nor brings up the trash area.
            s.Run("tap GameController.OnClickDelete", "wait 0.5");
            s.Run(Drag(790, 1615, 790, 150));
            Assert.Equal(1615f, Find("Image_SpeechBubble0").transform.position.y);
            Assert.False(Shown("GO_TrashArea"));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void DeleteHidesOnePartRefusesFacePartsAndAsksBeforeRemovingAMultiCategory()
        {
            using var s = InGame();
            // Category 2 holds a face part: delete shows the refusal message and leaves the mouth
            // on.
            s.Run("tap GameController.OnClickCategory 2", "tap GameController.OnClickDelete", "wait 0.5");
            Assert.Equal("Bangs, expressions and background can not be removed.", Info);
            Assert.True(On("GO_Mouth"));
            s.Run("tap InfoController.OnClickClose", "wait 1");
            // Shoes, a single part, are turned off straight away, with no dialog.
            s.Run("tap GameController.OnClickCategory 12", "tap GameController.OnClickItem 0", "tap GameController.OnClickDelete");
            Assert.False(On("GO_Shoes"));
            Assert.False(Shown("WindowInfo"));

            // A multi category asks before deleting; confirming empties the group, and the next
            // item is numbered from 0 again.
            s.Run("tap GameController.OnClickCategory 20", "tap GameController.OnClickMultiItems 0", "tap GameController.OnClickMultiItems 1",
                  "tap GameController.OnClickDelete", "wait 0.5");
            Assert.Equal("Are you sure you want to delete all animals?", Info);
            Assert.Equal(2, Find("GO_Pet").transform.childCount);
            s.Run("tap InfoController.OnClickDeleteAllItems", "wait 1");
            Assert.Equal(0, Find("GO_Pet").transform.childCount);
            s.Run("tap GameController.OnClickMultiItems 0");
            Assert.Equal(new[] { "Image_Pet0" }, Names("GO_Pet"));
        }

        [Fact]
        public void UndoAndRedoStepOnceEachWayAndTheirIconsFollow()
        {
            using var s = InGame();
            s.Run("tap GameController.OnClickCategory 1", "tap GameController.OnClickItem 1");
            // The button art shows availability: UI_95 and UI_96 when undo is possible and redo is
            // not, UI_94 and UI_97 after an undo.
            Assert.Equal(("B0020", "UI_95", "UI_96"), (SpriteOf("GO_Eye"), SpriteOf("GO_ButtonUndo"), SpriteOf("GO_ButtonRedo")));
            s.Run("tap GameController.OnClickUndo");
            Assert.Equal(("B0010", "UI_94", "UI_97"), (SpriteOf("GO_Eye"), SpriteOf("GO_ButtonUndo"), SpriteOf("GO_ButtonRedo")));
            s.Run("tap GameController.OnClickRedo");
            Assert.Equal(("B0020", "UI_95", "UI_96"), (SpriteOf("GO_Eye"), SpriteOf("GO_ButtonUndo"), SpriteOf("GO_ButtonRedo")));
            // Only one step is kept: a second redo changes nothing, and undo still goes back to
            // B0010.
            s.Run("tap GameController.OnClickRedo");
            Assert.Equal("B0020", SpriteOf("GO_Eye"));
            s.Run("tap GameController.OnClickUndo");
            Assert.Equal("B0010", SpriteOf("GO_Eye"));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void LayerPutsTheShirtShoesAndNecklaceOverOrUnderTheirNeighbours()
        {
            using var s = InGame();
            s.Run("tap GameController.OnClickCategory 12", "tap GameController.OnClickItem 0", "tap GameController.OnClickCategory 8", "tap GameController.OnClickItem 0",
                  "tap GameController.OnClickCategory 7", "tap GameController.OnClickItem 0");
            // The default order puts socks under pants, pants under shoes, and shoes under the
            // shirt.
            Assert.True(Order("GO_Socks") < Order("GO_Pants") && Order("GO_Pants") < Order("GO_Shoes") && Order("GO_Shoes") < Order("GO_Shirt"));
            // With tab 7 current, Layer moves the shirt under the pants and turns the button to
            // UI_88.
            s.Run("tap GameController.OnClickLayer");
            Assert.Equal("UI_88", SpriteOf("GO_ButtonLayer"));
            Assert.True(Order("GO_Socks") < Order("GO_Shirt") && Order("GO_Shirt") < Order("GO_Pants") && Order("GO_Pants") < Order("GO_Shoes"));
            // Layer on the shoes tab moves the shoes under shirt and pants, and z follows the new
            // order: 2, 3 and 4.
            s.Run("tap GameController.OnClickCategory 12", "tap GameController.OnClickLayer");
            Assert.True(Order("GO_Socks") < Order("GO_Shoes") && Order("GO_Shoes") < Order("GO_Shirt") && Order("GO_Shirt") < Order("GO_Pants"));
            Assert.Equal((2f, 3f, 4f), (At("GO_Shoes").z, At("GO_Shirt").z, At("GO_Pants").z));
            s.Run("tap GameController.OnClickCategory 13");
            // In tab 13, Layer moves the necklace from above the pose base to below it, while the
            // bag stays on top.
            Assert.True(Order("GO_PoseBase") < Order("GO_AccNecklace") && Order("GO_AccNecklace") < Order("GO_AccBag"));
            s.Run("tap GameController.OnClickLayer");
            Assert.True(Order("GO_AccNecklace") < Order("GO_PoseBase") && Order("GO_PoseBase") < Order("GO_AccBag"));
        }

        [Fact]
        public void ColoursTintSkinAndHairColourZeroBringsTheArtBackAndTheBackgroundTakesAColourOrAPicture()
        {
            using var s = InGame();
            // Colour item 2 here tints the body and leaves the colour window open.
            s.Run("tap GameController.OnClickColor", "tap GameController.OnClickColorItem 2");
            Assert.True(Shown("GO_WindowColor"));
            Assert.Equal("#C89678FF", ColourOf("GO_Body"));

            // Colour 3 on back hair tints base and line separately, with the line in black.
            s.Run("tap GameController.OnClickCategory 5", "tap GameController.OnClickItem 0", "tap GameController.OnClickColorItem 3");
            Assert.Equal(("F0010B", "#323232FF", "F0010L", "#000000FF"), (SpriteOf("GO_HairBackBase"), ColourOf("GO_HairBackBase"), SpriteOf("GO_HairBackLine"), ColourOf("GO_HairBackLine")));
            Assert.True(Shown("GO_HairBackLine"));
            // Colour 0 brings back the uncoloured art: the base takes its S sprite in white and
            // the line part is turned off.
            s.Run("tap GameController.OnClickColorItem 0");
            Assert.Equal(("F0010S", "#FFFFFFFF"), (SpriteOf("GO_HairBackBase"), ColourOf("GO_HairBackBase")));
            Assert.False(On("GO_HairBackLine"));

            // Background 1 is a plain colour with no sprite, drawn as a filled image; background 2
            // is a picture, drawn tiled and untinted.
            s.Run("tap GameController.OnClickCategory 23", "tap GameController.OnClickBackground 1");
            Assert.Equal((null, "#F0C8DCFF", Image.Type.Filled), (SpriteOf("GO_Background"), ColourOf("GO_Background"), Img("GO_Background").type));
            s.Run("tap GameController.OnClickBackground 2");
            Assert.Equal(("X0030", "#FFFFFFFF", Image.Type.Tiled), (SpriteOf("GO_Background"), ColourOf("GO_Background"), Img("GO_Background").type));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void TheToggleSlidesTheClothesMenuAwayAndBack()
        {
            using var s = InGame();
            // 0.6 seconds covers the slide. The clothes menu is then hidden, the game area moves
            // from y 155 to 30, and the category menu moves to -580.
            s.Run("tap GameController.OnClickToggleMenu", "wait 0.6");
            Assert.False(Shown("GO_MenuClothes"));
            Assert.Equal((30f, -580f, "UI_85"), (At("GO_GameObjects").y, At("GO_MenuCategory").y, SpriteOf("GO_ButtonToggle")));
            // Sliding back shows the clothes menu at -495, returns the game area to 155, and puts
            // the toggle art back to UI_84.
            s.Run("tap GameController.OnClickToggleMenu", "wait 0.6");
            Assert.True(Shown("GO_MenuClothes"));
            Assert.Equal((155f, -495f, "UI_84"), (At("GO_GameObjects").y, At("GO_MenuClothes").y, SpriteOf("GO_ButtonToggle")));
        }

        [Fact]
        public void TheGameMenuOpensWithLabelsInTheCurrentLanguageAndClosesOnEscape()
        {
            using var s = InGame();
            // The menu labels come from the current language. After language 2 is chosen in
            // settings, reopening the menu shows them in that language, and a second OnClickMenu
            // closes it as Escape does.
            s.Run("tap GameController.OnClickMenu");
            Assert.True(Shown("GO_SubMenu") && Shown("GO_MenuPanel"));
            Assert.Equal(("Full Screen", "Save / Load", "Leave Game"), (Label("Txt_FullScreen"), Label("Txt_SaveLoad"), Label("Txt_Exit")));
            s.Run("key Escape");
            Assert.False(Shown("GO_SubMenu") || Shown("GO_MenuPanel"));
            s.Run("tap GameController.OnClickMenu", "tap GameController.OnClickSetting", "wait 0.5", "tap SettingController.OnChangeLanguage 2",
                  "tap SettingController.OnClickClose", "wait 1", "tap GameController.OnClickMenu");
            Assert.Equal(("전체화면", "저장 / 불러오기", "게임 나가기"), (Label("Txt_FullScreen"), Label("Txt_SaveLoad"), Label("Txt_Exit")));
            s.Run("tap GameController.OnClickMenu");
            Assert.False(Shown("GO_SubMenu"));
        }

        static string Label(string name) => Find(name).GetComponent<Text>().text;

        [Fact]
        public void FullScreenHidesTheControlsAndItsCancelOrEscapeBringsThemBack()
        {
            using var s = InGame();
            string[] controls = { "GO_ButtonDelete", "GO_ButtonUndo", "GO_ButtonRedo", "GO_ButtonMenu", "GO_ButtonColor", "GO_ButtonToggle",
                                  "GO_ButtonMirror", "GO_ButtonInapp", "GO_MenuCategory", "GO_MenuClothes" };
            // Full screen hides every listed control and the banner ad, shows the cancel, picture
            // and movie buttons, and lowers the game area to y 30. Cancel or Escape restores all
            // of it.
            s.Run("tap GameController.OnClickMenu", "tap GameController.OnClickFullScreen", "wait 0.5");
            // Fails if any listed control is still shown.
            Assert.DoesNotContain(controls, Shown);
            Assert.True(Shown("GO_ButtonFullScreenCancel") && Shown("GO_ButtonPicture") && Shown("GO_ButtonMovie"));
            Assert.Equal(30f, At("GO_GameObjects").y);
            Assert.False(BannerView.Current.Shown);
            s.Run("tap GameController.OnClickFullScreenCancel", "wait 0.5");
            Assert.All(controls, c => Assert.True(Shown(c), c));
            Assert.False(Shown("GO_ButtonFullScreenCancel") || Shown("GO_ButtonPicture"));
            Assert.Equal(155f, At("GO_GameObjects").y);
            Assert.True(BannerView.Current.Shown);

            s.Run("tap GameController.OnClickMenu", "tap GameController.OnClickFullScreen", "wait 0.5", "key Escape", "wait 0.5");
            Assert.All(controls, c => Assert.True(Shown(c), c));
            Assert.Empty(Engine.Errors);
        }

        // ------------------------------------------------------------------ the rules these jobs rest on

        [Fact]
        public void UndoKeepsOneStepOfTheCurrentTabWithItsPlaceAndMirrorAndForgetsItOnATabChange()
        {
            using var s = InGame();
            // With nothing changed yet, undo and redo do nothing, and both show their unavailable
            // art, UI_94 and UI_96.
            s.Run("tap GameController.OnClickUndo", "tap GameController.OnClickRedo");
            Assert.Equal(("B0010", "UI_94", "UI_96"), (SpriteOf("GO_Eye"), SpriteOf("GO_ButtonUndo"), SpriteOf("GO_ButtonRedo")));

            // The eye change belonged to tab 1. After moving to tab 7, undo has nothing to take
            // back, so the eye keeps B0020 and the shirt stays off.
            s.Run("tap GameController.OnClickCategory 1", "tap GameController.OnClickItem 1", "tap GameController.OnClickCategory 7", "tap GameController.OnClickUndo");
            Assert.Equal(("UI_94", "UI_96"), (SpriteOf("GO_ButtonUndo"), SpriteOf("GO_ButtonRedo")));
            Assert.False(On("GO_Shirt"));
            Assert.Equal("B0020", SpriteOf("GO_Eye"));

            s.Run("tap GameController.OnClickItem 0");
            s.Run(Drag(540, 1075, 640, 1075));
            // An undo step holds the item together with its place and mirror. After the shirt is
            // moved 100 px right, mirror is turned on and item 1 is chosen, undo brings back H0010
            // at x 100, unmirrored, with the mirror button showing UI_91.
            s.Run("tap GameController.OnClickMirror", "tap GameController.OnClickItem 1", "tap GameController.OnClickUndo");
            Assert.Equal(("H0010", 100f, 1f, "UI_91"), (SpriteOf("GO_Shirt"), At("GO_Shirt").x, Find("GO_Shirt").transform.localScale.x, SpriteOf("GO_ButtonMirror")));
            // Choosing a new item after an undo drops the redo step, so redo does nothing.
            s.Run("tap GameController.OnClickItem 0", "tap GameController.OnClickRedo");
            Assert.Equal("UI_96", SpriteOf("GO_ButtonRedo"));
            Assert.Equal("H0010", SpriteOf("GO_Shirt"));
        }

        [Fact]
        public void TheTrashDeletesOnlyTheDraggedItemWhileItLiesThereAndTheRestOfItsGroupCloseRanks()
        {
            using var s = InGame();
            // A tap without a drag deletes nothing, not even the parts that lie lowest at rest.
            s.Run("tap GameController.OnClickCategory 8", "tap GameController.OnClickItem 0", "tap GameController.OnClickCategory 11", "tap GameController.OnClickItem 0",
                  "tap GameController.OnClickCategory 20", "tap GameController.OnClickMultiItems 0");
            s.Run("pointer down 540 760", "pointer up 540 760", "pointer down 540 555", "pointer up 540 555", "pointer down 840 865", "pointer up 840 865");
            Assert.True(On("GO_Pants") && On("GO_Socks") && Find("Image_Pet0") != null);
            s.Run("tap GameController.OnClickCategory 7", "tap GameController.OnClickItem 0");
            // Dragging into the trash and back out before release leaves the trash in its idle
            // colour #781919 and keeps the shirt on: deletion depends on where the finger is
            // lifted.
            s.Run("pointer down 540 1075", "pointer drag 540 975", "pointer drag 540 250", "pointer drag 540 975");
            Assert.StartsWith("#781919", ColourOf("GO_TrashArea"));
            s.Run("pointer up 540 975");
            Assert.True(On("GO_Shirt"));
            s.Run(Drag(540, 1075, 540, 150));
            // A fresh press after a shirt was trashed shows the trash idle again, so the highlight
            // does not carry over.
            s.Run("tap GameController.OnClickItem 0", "pointer down 540 1075");
            Assert.StartsWith("#781919", ColourOf("GO_TrashArea"));
            s.Run("pointer up 540 1075");

            s.Run("tap GameController.OnClickCategory 22", "tap GameController.OnClickMultiItems 0");
            // A short drag that ends far from the trash deletes neither the shirt nor the new text
            // item.
            s.Run(Drag(540, 1075, 540, 1000));
            Assert.True(On("GO_Shirt") && Find("Image_Font0") != null);

            s.Run("tap GameController.OnClickCategory 18", "tap GameController.OnClickMultiItems 0", "tap GameController.OnClickMultiItems 1", "tap GameController.OnClickMultiItems 2");
            // After one of three front effects is dragged into the trash, the survivors are
            // renamed 0 and 1, get z 900 and 901 again, and the controller's list shrinks to two.
            s.Run(Drag(290, 1565, 290, 1300));
            s.Run(Drag(290, 1565, 290, 150));
            Assert.Equal(new[] { "Image_EtcFront0", "Image_EtcFront1" }, Names("GO_EtcFront"));
            Assert.Equal(("S0010", "S0031", 900f, 901f), (SpriteOf("Image_EtcFront0"), SpriteOf("Image_EtcFront1"), At("Image_EtcFront0").z, At("Image_EtcFront1").z));
            Assert.Equal(2, The<GameController>().GetListEtcFront().Count);

            s.Run("tap GameController.OnClickCategory 21", "tap GameController.OnClickMultiItems 0");
            // Dragging a bubble moves it without focusing its text field, unlike a tap.
            s.Run(Drag(790, 1615, 790, 1400));
            Assert.False(Find("Image_SpeechBubble0").GetComponentInChildren<InputField>(true).isFocused);

            s.Run("tap GameController.OnClickMenu", "tap GameController.OnClickSaveLoad", "wait 1");
            // While the save and load window is open, a drag leaves the shirt where it was.
            s.Run(Drag(540, 1075, 640, 1075));
            Assert.Equal(0f, At("GO_Shirt").x);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void MirroredMultiItemsFlipButOnlyBackEffectsAndBubblesSwapSidesAndEachGroupHasItsOwnDepthBand()
        {
            using var s = InGame();
            s.Run("tap GameController.OnClickMirror");
            // With mirror on, one item from each multi category from 18 to 22 is created flipped,
            // with scale x -1.
            foreach (var c in new[] { 18, 19, 20, 21, 22 }) s.Run("tap GameController.OnClickCategory " + c, "tap GameController.OnClickMultiItems 0");
            var names = new[] { "Image_EtcFront0", "Image_EtcBack0", "Image_Pet0", "Image_SpeechBubble0", "Image_Font0" };
            // x shows the side each item lands on: front effects, bubbles and text at -250, the
            // pet at 300, and back effects at 0.
            Assert.Equal(new[] { -250f, 0f, 300f, -250f, -250f }, names.Select(n => At(n).x));
            // Each group starts its own depth band: back effects 0, bubbles 300, pets 600, front
            // effects 900, text 1200.
            Assert.Equal(new[] { 900f, 0f, 600f, 300f, 1200f }, names.Select(n => At(n).z));
            Assert.All(names, n => Assert.Equal(-1f, Find(n).transform.localScale.x));
        }

        [Fact]
        public void ColourRulesTheWindowComesBackOnlyIfLeftOpenHiddenHairKeepsTheColourAndOnlyHPosesTakeTheSkin()
        {
            using var s = InGame();
            // Switching to a tab without colours closes the colour window and hides its button.
            s.Run("tap GameController.OnClickColor", "tap GameController.OnClickCategory 7");
            Assert.False(Shown("GO_WindowColor") || Shown("GO_ButtonColor"));
            // The window was left open, so returning to a hair tab shows it again with the hair
            // palette.
            s.Run("tap GameController.OnClickCategory 5");
            Assert.True(Shown("GO_CategoryColorHair"));
            // The chosen colour carries over to a newly picked hair item: base #8C5028 and line
            // #50280A.
            s.Run("tap GameController.OnClickColorItem 2", "tap GameController.OnClickItem 1");
            Assert.Equal(("F0020B", "#8C5028FF", "#50280AFF"), (SpriteOf("GO_HairBackBase"), ColourOf("GO_HairBackBase"), ColourOf("GO_HairBackLine")));
            // This time the window is closed before the tab change, so on tab 0 the button returns
            // but the window stays closed.
            s.Run("tap GameController.OnClickColor", "tap GameController.OnClickCategory 0");
            Assert.True(Shown("GO_ButtonColor") && !Shown("GO_WindowColor"));

            // Animated front hair takes base and line colours too; colour 0 gives back its E0031S
            // animator and turns the line off.
            s.Run("tap GameController.OnClickCategory 4", "tap GameController.OnClickItem 2", "tap GameController.OnClickColor", "tap GameController.OnClickColorItem 1");
            Assert.Equal(("E0031B", "E0031L"), (SpriteOf("GO_HairFrontBase"), SpriteOf("GO_HairFrontLine")));
            s.Run("tap GameController.OnClickColorItem 0");
            Assert.Equal("E0031S", Find("GO_HairFrontBase").GetComponent<Animator>().runtimeAnimatorController.name);
            Assert.False(On("GO_HairFrontLine"));

            // On pose item 0, skin colour 1 tints the body while the pose stays white; pose item 1
            // then takes the skin colour.
            s.Run("tap GameController.OnClickCategory 10", "tap GameController.OnClickItem 0", "tap GameController.OnClickColorItem 1");
            Assert.Equal(("#F5D2B4FF", "#FFFFFFFF"), (ColourOf("GO_Body"), ColourOf("GO_PoseBase")));
            s.Run("tap GameController.OnClickItem 1");
            Assert.Equal("#F5D2B4FF", ColourOf("GO_PoseBase"));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void TheMenuIgnoresATapWhileItSlidesAndFullScreenFromAHiddenMenuComesBackWithoutIt()
        {
            using var s = InGame();
            // The second toggle arrives while the first slide is still running and is ignored, so
            // after 0.6 seconds the menu is still hidden.
            s.Run("tap GameController.OnClickCategory 7", "tap GameController.OnClickToggleMenu", "tap GameController.OnClickToggleMenu", "wait 0.6");
            Assert.False(Shown("GO_MenuClothes"));
            Assert.Equal(30f, At("GO_GameObjects").y);
            s.Run("tap GameController.OnClickMenu", "tap GameController.OnClickFullScreen", "wait 0.5");
            Assert.True(Shown("GO_ButtonFullScreenCancel") && !Shown("GO_ButtonMirror"));
            // Leaving full screen restores tab 7's hidden-menu layout: layer button and category
            // menu shown, clothes menu and colour button not.
            s.Run("tap GameController.OnClickFullScreenCancel", "wait 0.5");
            Assert.True(Shown("GO_ButtonLayer") && Shown("GO_MenuCategory") && !Shown("GO_ButtonColor") && !Shown("GO_MenuClothes") && !Shown("GO_ButtonFullScreenCancel"));
        }

        [Fact]
        public void DeleteRulesCancelKeepsTheGroupASkirtDeletesThePantsAndTheBackgroundIsRefused()
        {
            using var s = InGame();
            // Closing the confirm dialog instead of confirming keeps both bubbles.
            s.Run("tap GameController.OnClickCategory 21", "tap GameController.OnClickMultiItems 0", "tap GameController.OnClickMultiItems 1",
                  "tap GameController.OnClickDelete", "wait 0.5", "tap InfoController.OnClickClose", "wait 1");
            Assert.Equal(new[] { "Image_SpeechBubble0", "Image_SpeechBubble1" }, Names("GO_SpeechBubble"));
            // Category 9's item 1 is drawn on the GO_Pants object, so deleting in that tab turns
            // the pants off.
            s.Run("tap GameController.OnClickCategory 9", "tap GameController.OnClickItem 1");
            Assert.Equal("J0020", SpriteOf("GO_Pants"));
            s.Run("tap GameController.OnClickDelete");
            Assert.False(On("GO_Pants"));
            // The background tab is refused with the same message as face parts.
            s.Run("tap GameController.OnClickCategory 23", "tap GameController.OnClickDelete", "wait 0.5");
            Assert.Equal("Bangs, expressions and background can not be removed.", Info);
        }
    }
}

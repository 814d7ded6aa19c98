#pragma warning disable SYSLIB0011
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Program.Tests.Session;

namespace Program.Tests
{
    /// <summary>The save/load screen of the game, driven through the host as a user would.</summary>
    public class SaveLoadTests
    {
        /// <summary>
        /// Serializes a SaveData into the same Base64 form that Slot decodes, so a test can plant
        /// an old or a kept save under a SaveData key.
        /// </summary>
        static string Encode(SaveData d)
        {
            using var m = new MemoryStream();
            new BinaryFormatter().Serialize(m, d);
            return Convert.ToBase64String(m.GetBuffer());
        }

        static SaveData Decode(string s) => (SaveData)new BinaryFormatter().Deserialize(new MemoryStream(Convert.FromBase64String(s)));
        /// <summary>
        /// Reads slot i; an absent key yields the text empty, which Convert.FromBase64String
        /// rejects with a FormatException, so Slot is only used on slots a test expects to hold
        /// data.
        /// </summary>
        static SaveData Slot(int i) => Decode(ObscuredPrefs.GetString("SaveData" + i, "empty"));

        /// <summary>From the menu into the game (closing the notice and the first game's tutorial where they show).</summary>
        static Session Play(Session s) => s.ToGame();

        static Session InGame() => Play(new Session().ToMenu());
        /// <summary>
        /// Opens the window from the game menu; the 0.6 s wait lets it finish opening before its
        /// cells are read.
        /// </summary>
        static void Open(Session s) => s.Run("tap GameController.OnClickMenu", "tap GameController.OnClickSaveLoad", "wait 0.6");
        /// <summary>
        /// Taps a category tab and then one of its items, leaving that item on the character.
        /// </summary>
        static void Choose(Session s, int category, int item) => s.Run("tap GameController.OnClickCategory " + category, "tap GameController.OnClickItem " + item);

        /// <summary>A part of a slot's preview, e.g. Preview(0, "Eye") or Preview(1, "HairFrontBase/HairFrontLine").</summary>
        static GameObject Preview(int cell, string part) => Find("Slot" + cell).transform.Find("Character/" + part).gameObject;
        /// <summary>
        /// Null for an inactive object whatever its Image still holds, so a hidden part never
        /// passes for a shown one.
        /// </summary>
        static string Sprite(GameObject go) => go.activeSelf ? go.GetComponent<Image>().sprite?.name : null;
        static string Text(string name) => Find(name).GetComponent<Text>().text;
        static string Page() => Find("WindowSaveLoad").transform.Find("Txt_Page").GetComponent<Text>().text;
        /// <summary>
        /// The labels of the three cells, which count slots from 1: slot 6 shows as 7.
        /// </summary>
        static string[] Labels() => Enumerable.Range(0, 3).Select(k => Find("Slot" + k).transform.Find("Txt_Data").GetComponent<Text>().text).ToArray();
        /// <summary>
        /// The cell whose Selected marker is active, or -1 when none is; Single throws when two
        /// are, so a double highlight also fails the test.
        /// </summary>
        static int Highlighted() => Enumerable.Range(0, 3).Where(k => Find("Slot" + k).transform.Find("Selected").gameObject.activeSelf).DefaultIfEmpty(-1).Single();

        /// <summary>The character as drawn: each part's visibility, sprite, colour, place, mirror and drawing order, and the background.</summary>
        static string Character()
        {
            // One line per transform with its activity, sprite, colour, position truncated to
            // whole units, x scale for mirroring, sibling index for draw order and any input text,
            // followed by every child in order.
            string Of(Transform t) =>
                $"{t.name} {t.gameObject.activeSelf} {t.GetComponent<Image>()?.sprite?.name} {t.GetComponent<Image>()?.color} ({(int)t.localPosition.x},{(int)t.localPosition.y}) "
                + $"{t.localScale.x} {t.GetSiblingIndex()} {t.GetComponent<InputField>()?.text}\n" + string.Concat(t.Cast<Transform>().Select(Of));
            // Both the character tree and the background tree go into one string, so equality
            // catches a drawn difference in either.
            return Of(Find("GO_GameObjects").transform) + Of(Find("GO_Background").transform);
        }

        /// <summary>
        /// An outfit that changes colours, mirrors, layers, multi-item categories and the
        /// background, used to check that one load restores every kind of setting.
        /// </summary>
        static readonly string[] Outfit =
        {
            "tap GameController.OnClickCategory 0", "tap GameController.OnClickColor", "tap GameController.OnClickColorItem 2",
            "tap GameController.OnClickItem 1", "tap GameController.OnClickCategory 1", "tap GameController.OnClickItem 1",
            "tap GameController.OnClickCategory 3", "tap GameController.OnClickItem 0",
            "tap GameController.OnClickCategory 4", "tap GameController.OnClickItem 1", "tap GameController.OnClickColorItem 2",
            "tap GameController.OnClickCategory 5", "tap GameController.OnClickItem 1", "tap GameController.OnClickColorItem 1",
            "tap GameController.OnClickCategory 6", "tap GameController.OnClickItem 0",
            "tap GameController.OnClickCategory 7", "tap GameController.OnClickMirror", "tap GameController.OnClickItem 1", "tap GameController.OnClickLayer",
            "tap GameController.OnClickCategory 9", "tap GameController.OnClickItem 1",
            "tap GameController.OnClickCategory 10", "tap GameController.OnClickItem 1",
            "tap GameController.OnClickCategory 12", "tap GameController.OnClickItem 0", "tap GameController.OnClickLayer",
            "tap GameController.OnClickCategory 13", "tap GameController.OnClickItem 1", "tap GameController.OnClickLayer",
            "tap GameController.OnClickCategory 15", "tap GameController.OnClickItem 1",
            "tap GameController.OnClickCategory 18", "tap GameController.OnClickMultiItems 0", "tap GameController.OnClickMirror", "tap GameController.OnClickMultiItems 2",
            "tap GameController.OnClickCategory 19", "tap GameController.OnClickMultiItems 1", "tap GameController.OnClickCategory 20", "tap GameController.OnClickMultiItems 1",
            "tap GameController.OnClickCategory 21", "tap GameController.OnClickMultiItems 1", "tap GameController.OnClickCategory 22", "tap GameController.OnClickMultiItems 0",
            "tap GameController.OnClickCategory 23", "tap GameController.OnClickBackground 2",
        };

        // ------------------------------------------------------------------ the jobs

        [Fact]
        public void OpeningShowsThePageOfTheLastUsedSlotWithThreePreviewsAndHidesTheGameControls()
        {
            using var s = InGame();
            // Current slot 7 sits on page 3, whose cells hold slots 6 to 8, labelled 7 to 9, with
            // slot 7 in cell 1.
            Singleton.instance.SetCurrentData(7);
            Open(s);
            Assert.True(Shown("WindowSaveLoad"));
            Assert.Equal("3 / 100", Page());
            Assert.Equal(new[] { "7", "8", "9" }, Labels());
            Assert.Equal(1, Highlighted());
            for (int k = 0; k < 3; k++)
            {
                // Empty slots draw a default preview with B0000 eyes, E0000O hair and no shirt,
                // unlike the B0010 and E0010S of the live character.
                Assert.Equal("B0000", Sprite(Preview(k, "Eye")));
                Assert.Equal("E0000O", Sprite(Preview(k, "HairFrontBase")));
                Assert.False(Preview(k, "Shirt").activeSelf);
            }
            // While the window is open, the game's own menu button and item menus are hidden.
            Assert.False(Shown("GO_ButtonMenu") || Shown("GO_MenuCategory") || Shown("GO_MenuClothes"));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void NextAndPreviousTurnThePageAndTheHighlightStaysWithTheChosenSlot()
        {
            using var s = InGame();
            Open(s);
            // From page 1 two Next taps reach page 3; slot 0, the current one, is not on it, so no
            // cell is highlighted until Before returns to page 1.
            s.Run("tap SaveLoadController.OnClickNext", "tap SaveLoadController.OnClickNext");
            Assert.Equal("3 / 100", Page());
            Assert.Equal(new[] { "7", "8", "9" }, Labels());
            Assert.Equal(-1, Highlighted());
            s.Run("tap SaveLoadController.OnClickBefore", "tap SaveLoadController.OnClickBefore");
            Assert.Equal("1 / 100", Page());
            Assert.Equal(new[] { "1", "2", "3" }, Labels());
            Assert.Equal(0, Highlighted());
        }

        [Fact]
        public void ChoosingASlotMovesTheHighlightAndSavesGoThere()
        {
            using var s = InGame();
            Open(s);
            // Page 2 holds slots 3 to 5, so cell 2 is slot 5 and cell 1 is slot 4; Save writes
            // SaveData4, leaves SaveData5 empty and makes 4 the current slot.
            s.Run("tap SaveLoadController.OnClickNext", "tap SaveLoadController.OnSelectedSlot 2");
            Assert.Equal(2, Highlighted());
            s.Run("tap SaveLoadController.OnSelectedSlot 1", "tap SaveLoadController.OnClickSave");
            Assert.Equal(1, Highlighted());
            Assert.Equal("B0010", Slot(4).sEye);
            Assert.Equal("empty", ObscuredPrefs.GetString("SaveData5", "empty"));
            Assert.Equal(4, (int)Singleton.instance.GetCurrentData());
        }

        [Fact]
        public void SavingIntoAFreeSlotStoresTheOutfitAtOnceAndDrawsItsPreview()
        {
            using var s = InGame();
            Choose(s, 1, 1);
            Choose(s, 7, 1);
            Open(s);
            // Saving into an empty slot 0 asks nothing; the slot then holds the outfit with none
            // for the pants, and only cell 0's preview changes.
            s.Run("tap SaveLoadController.OnClickSave", "wait 0.5");
            Assert.False(Shown("WindowInfo"));
            var saved = Slot(0);
            Assert.Equal(("B0020", "H0020", "none", "E0010S"), (saved.sEye, saved.sShirt, saved.sPants, saved.sHairFront));
            Assert.Equal("B0020", Sprite(Preview(0, "Eye")));
            Assert.Equal("H0020", Sprite(Preview(0, "Shirt")));
            Assert.Equal("B0000", Sprite(Preview(1, "Eye")));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void SavingIntoAUsedSlotAsksFirstCancelKeepsItAndOverwriteReplacesIt()
        {
            using var s = InGame();
            Open(s);
            // A first save fills slot 0 with the starting character, and leaving the window lets
            // the eye change before the second save.
            s.Run("tap SaveLoadController.OnClickSave", "tap SaveLoadController.OnClickSaveLoadExit");
            Choose(s, 1, 1);
            Open(s);
            s.Run("tap SaveLoadController.OnClickSave", "wait 0.5");
            Assert.Equal("There is a saved data.\nDo you want to overwrite it?", Text("Txt_Info"));
            // Cancelling the overwrite question keeps the first save's B0010 eye; Overwrite then
            // puts B0020 in both the stored slot and its preview.
            s.Run("tap InfoController.OnClickClose", "wait 1");
            Assert.Equal("B0010", Slot(0).sEye);
            s.Run("tap SaveLoadController.OnClickSave", "wait 0.5", "tap InfoController.OnClickOverwrite", "wait 1");
            Assert.False(Shown("WindowInfo"));
            Assert.Equal("B0020", Slot(0).sEye);
            Assert.Equal("B0020", Sprite(Preview(0, "Eye")));
        }

        [Fact]
        public void LoadingASlotRebuildsTheWholeCharacter()
        {
            using var s = InGame();
            s.Run(Outfit);
            // Typing into a speech bubble adds non-ASCII text to the state that the save and load
            // must carry.
            Find("Image_SpeechBubble0").GetComponentInChildren<InputField>().text = "안녕";
            var dressed = Character();
            Open(s);
            s.Run("tap SaveLoadController.OnClickSave", "tap SaveLoadController.OnClickSaveLoadExit");
            // Accepting Init resets the character, and the inequality proves the reset changed the
            // drawing, so the later equality shows the load did the work.
            s.Run("tap GameController.OnClickMenu", "tap GameController.OnClickInit", "wait 0.5", "tap InfoController.OnClickWarning", "wait 1");
            Assert.NotEqual(dressed, Character());

            Open(s);
            // Load takes the highlighted slot 0 and rebuilds the character to the same drawn
            // string, speech-bubble text included.
            s.Run("tap SaveLoadController.OnClickLoad");
            Assert.Equal(dressed, Character());
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void LoadingAnEmptySlotSaysSoAndLeavesTheCharacter()
        {
            using var s = InGame();
            Choose(s, 1, 1);
            var before = Character();
            Open(s);
            // Slot 0 is still empty, so Load only reports it and the changed eye stays.
            s.Run("tap SaveLoadController.OnClickLoad", "wait 0.5");
            Assert.Equal("There is no saved data.", Text("Txt_Info"));
            Assert.Equal(before, Character());
        }

        [Fact]
        public void DeletingASlotAsksFirstThenEmptiesIt()
        {
            using var s = InGame();
            Choose(s, 7, 1);
            Open(s);
            // Delete asks first; Close keeps the saved shirt, while accepting stores empty in the
            // key, resets the preview to the defaults and makes a later Load report no data.
            s.Run("tap SaveLoadController.OnClickSave", "tap SaveLoadController.OnClickDeleteData", "wait 0.5");
            Assert.Equal("Are you sure you want to delete the data?", Text("Txt_Info"));
            s.Run("tap InfoController.OnClickClose", "wait 1");
            Assert.Equal("H0020", Slot(0).sShirt);
            s.Run("tap SaveLoadController.OnClickDeleteData", "wait 0.5", "tap InfoController.OnClickDeleteSaveData", "wait 1");
            Assert.Equal("empty", ObscuredPrefs.GetString("SaveData0", "x"));
            Assert.False(Preview(0, "Shirt").activeSelf);
            Assert.Equal("B0000", Sprite(Preview(0, "Eye")));
            s.Run("tap SaveLoadController.OnClickLoad", "wait 0.5");
            Assert.Equal("There is no saved data.", Text("Txt_Info"));
        }

        [Fact]
        public void TheCloseButtonAndEscapeLeaveTheScreenAndGiveBackTheGameControls()
        {
            using var s = InGame();
            // Both ways of closing must leave the same state, and each pass ends by setting the
            // eye back to item 0 so the next pass starts as the first did.
            foreach (var close in new[] { "tap SaveLoadController.OnClickSaveLoadExit", "key Escape" })
            {
                Open(s);
                s.Run(close);
                Assert.False(Shown("WindowSaveLoad"));
                Assert.True(Shown("GO_ButtonMenu") && Shown("GO_MenuCategory") && Shown("GO_MenuClothes") && Shown("GO_ButtonMirror"));
                // The controller's save/load flag is cleared, and the following taps show that the
                // category and item buttons answer again.
                Assert.False(Session.The<GameController>().GetSaveLoad());
                s.Run("tap GameController.OnClickCategory 1", "tap GameController.OnClickItem 1");
                Assert.Equal("B0020", Find("GO_Eye").GetComponent<Image>().sprite.name);
                Choose(s, 1, 0);
            }
        }

        [Fact]
        public void SavedSlotsAreThereAfterARestart()
        {
            using var s = InGame();
            Choose(s, 7, 1);
            Open(s);
            // Next and then cell 1 pick slot 4; after the restart the window reopens on page 2
            // with cell 1 highlighted, so the current slot was stored, and Load brings back the
            // saved shirt.
            s.Run("tap SaveLoadController.OnClickNext", "tap SaveLoadController.OnSelectedSlot 1", "tap SaveLoadController.OnClickSave");
            s.Restart();
            Play(s.ToMenu());
            Open(s);
            Assert.Equal("2 / 100", Page());
            Assert.Equal(1, Highlighted());
            Assert.Equal("H0020", Sprite(Preview(1, "Shirt")));
            s.Run("tap SaveLoadController.OnClickLoad");
            Assert.Equal("H0020", Find("GO_Shirt").GetComponent<Image>().sprite.name);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void OldSavesAreConvertedOnceOnStartAndKeepTheirOutfit()
        {
            using var s = new Session().ToMenu();
            // Turning the update notice off keeps the start-up wipe, shown in the next test, from
            // emptying the planted slot.
            Singleton.instance.SetNotice(false);
            // A save from before speech bubbles had texts.
            var old = new SaveData { sEye = "B0002", sPants = "J0001", iColorSkinIndex = 2, bMShirt = true };
            old.EditSaveData(300);
            // Nulling the bubble texts makes the planted save look like one written before speech
            // bubbles had texts.
            old.sSpeechBubbleText = null;
            ObscuredPrefs.SetString("SaveData7", Encode(old));
            Play(s);
            Assert.Empty(Engine.Errors);
            // DataRefresh marks the conversion as done; slot 7 keeps its outfit and gains 300
            // empty bubble texts, while slot 8, never written, stays empty.
            Assert.True(ObscuredPrefs.GetBool("DataRefresh", false));
            var converted = Slot(7);
            Assert.Equal(("B0002", "J0001", 2, true), (converted.sEye, converted.sPants, converted.iColorSkinIndex, converted.bMShirt));
            Assert.Equal(300, converted.sSpeechBubbleText.Length);
            Assert.All(converted.sSpeechBubbleText, t => Assert.Equal("", t));
            Assert.Equal("empty", ObscuredPrefs.GetString("SaveData8", "empty"));

            // Once converted, a later start leaves the slots as they are.
            ObscuredPrefs.SetString("SaveData7", Encode(old));
            // The old save is planted again after the conversion; with DataRefresh set, the
            // restart leaves it as it is, so its texts stay null.
            s.Restart();
            Play(s.ToMenu());
            Assert.Null(Slot(7).sSpeechBubbleText);
        }

        [Fact]
        public void TheUpdateNoticeEmptiesEverySlotOnceAndStartsAgainAtTheFirst()
        {
            using var s = new Session().ToMenu();
            var kept = new SaveData { sEye = "B0001" };
            kept.EditSaveData(0);
            ObscuredPrefs.SetString("SaveData0", Encode(kept));
            ObscuredPrefs.SetString("SaveData299", Encode(kept));
            Singleton.instance.SetCurrentData(299);
            // A fresh start has the update notice pending, and that is what empties the slots on
            // entering the game.
            Assert.True(Singleton.instance.GetNotice());

            // Entering the game empties the slots at both ends of the range, clears the notice and
            // moves the current slot from 299 back to 0.
            Play(s);
            Assert.Empty(Engine.Errors);
            Assert.Equal("empty", ObscuredPrefs.GetString("SaveData0", "x"));
            Assert.Equal("empty", ObscuredPrefs.GetString("SaveData299", "x"));
            Assert.False(Singleton.instance.GetNotice());
            Assert.Equal(0, (int)Singleton.instance.GetCurrentData());

            // The wipe is not repeated after a restart: a slot saved since then stays.
            Open(s);
            // The new save lands in slot 0, the current slot after the wipe, and must still hold
            // the B0010 eye after a restart.
            s.Run("tap SaveLoadController.OnClickSave");
            s.Restart();
            Play(s.ToMenu());
            Assert.Equal("B0010", Slot(0).sEye);
        }

        // ------------------------------------------------------------------ the rules they rest on

        [Fact]
        public void PagingStopsAtTheFirstAndLastPagesAndAnEmptySlotHidesWhatTheCellShowedBefore()
        {
            using var s = InGame();
            Choose(s, 7, 1);
            Open(s);
            // Before on page 1 stays on page 1; Next then shows page 2, whose empty cell 0 must
            // hide the shirt drawn there for slot 0 and reset the eye.
            s.Run("tap SaveLoadController.OnClickSave", "tap SaveLoadController.OnClickBefore");
            Assert.Equal(("1 / 100", 0), (Page(), Highlighted()));
            Assert.True(Preview(0, "Shirt").activeSelf);
            s.Run("tap SaveLoadController.OnClickNext");
            Assert.False(Preview(0, "Shirt").activeSelf);
            Assert.Equal("B0000", Sprite(Preview(0, "Eye")));

            s.Run("tap SaveLoadController.OnClickSaveLoadExit");
            // Slot 299 is in cell 2 of page 100; Next on the last page stays there, with labels
            // 298 to 300.
            Singleton.instance.SetCurrentData(299);
            Open(s);
            s.Run("tap SaveLoadController.OnClickNext");
            Assert.Equal(("100 / 100", 2), (Page(), Highlighted()));
            Assert.Equal(new[] { "298", "299", "300" }, Labels());
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void APreviewDrawsTheLayersMirrorsAndHairColourOfTheCharacter()
        {
            using var s = InGame();
            s.Run("tap GameController.OnClickCategory 4", "tap GameController.OnClickColor", "tap GameController.OnClickColorItem 2");
            // After a hair colour change, item 1 of each listed category gives parts whose
            // layering, mirrors and colours the preview must copy.
            foreach (var c in new[] { 7, 9, 11, 12, 13, 10 }) Choose(s, c, 1);
            s.Run("tap GameController.OnClickCategory 7", "tap GameController.OnClickLayer", "tap GameController.OnClickCategory 13", "tap GameController.OnClickLayer",
                  "tap GameController.OnClickCategory 15", "tap GameController.OnClickMirror", "tap GameController.OnClickItem 0");
            Open(s);
            s.Run("tap SaveLoadController.OnClickSave");

            // Lists parts from back to front by sibling index, so equal strings from the live
            // character and from the preview mean the same drawing order.
            string Order(Func<string, Transform> part, params string[] names) => string.Join(" < ", names.OrderBy(n => part(n).GetSiblingIndex()));
            Transform Live(string n) => Find("GO_" + n).transform;
            Transform Drawn(string n) => Preview(0, n).transform;
            var clothes = new[] { "Socks", "Shoes", "Pants", "Shirt" };
            var acc = new[] { "AccNecklace", "PoseBase", "AccBag" };
            // The layer taps leave the shirt above the socks but under the pants and shoes.
            Assert.Equal("Socks < Shirt < Pants < Shoes", Order(Live, clothes));
            Assert.Equal(Order(Live, clothes), Order(Drawn, clothes));
            Assert.Equal(Order(Live, acc), Order(Drawn, acc));
            // The mirrored bag is flipped by a negative x scale in the preview, and its offset
            // keeps the same side as on the live character.
            Assert.Equal(-1, Drawn("AccBag").localScale.x);
            Assert.Equal(Math.Sign(Live("AccBag").localPosition.x), Math.Sign(Drawn("AccBag").localPosition.x));
            foreach (var layer in new[] { "HairFrontBase", "HairFrontBase/HairFrontLine" })
            {
                // Each hair layer's preview matches the live one in sprite and colour; the live
                // object is found by the last segment of the path.
                var live = Find("GO_" + layer.Split('/').Last()).GetComponent<Image>();
                Assert.Equal((live.sprite.name, live.color), (Sprite(Preview(0, layer)), Preview(0, layer).GetComponent<Image>().color));
            }
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void EachPartKeepsItsOwnMirrorAndBottomsOfEitherCategoryComeBackMirroredOrNot()
        {
            using var s = InGame();
            // Leaves I0020 on the character with the category 8 mirror saved as true and the eye
            // mirror as false; category 9 item 0 then gives unmirrored J0010 for slot 1.
            s.Run("tap GameController.OnClickCategory 8", "tap GameController.OnClickMirror", "tap GameController.OnClickItem 1", "tap GameController.OnClickMirror");
            Open(s);
            s.Run("tap SaveLoadController.OnClickSave", "tap SaveLoadController.OnClickSaveLoadExit");
            Choose(s, 9, 0);
            Open(s);
            s.Run("tap SaveLoadController.OnSelectedSlot 1", "tap SaveLoadController.OnClickSave");
            Assert.Equal(("I0020", true, false), (Slot(0).sPants, Slot(0).bMPants, Slot(0).bMEye));
            Assert.Equal(("J0010", false), (Slot(1).sPants, Slot(1).bMPants));

            var game = Session.The<GameController>();
            var pants = Find("GO_Pants").transform;
            // Loading each slot sets the pants sprite and scale and restores each category's
            // mirror flag, so the category 8 mirror does not carry over to category 9's bottoms.
            s.Run("tap SaveLoadController.OnSelectedSlot 0", "tap SaveLoadController.OnClickLoad");
            Assert.Equal(("I0020", -1f, true, false), (pants.GetComponent<Image>().sprite.name, pants.localScale.x, game.GetMirror(8), game.GetMirror(9)));
            s.Run("tap SaveLoadController.OnSelectedSlot 1", "tap SaveLoadController.OnClickLoad");
            Assert.Equal(("J0010", 1f, false, false), (pants.GetComponent<Image>().sprite.name, pants.localScale.x, game.GetMirror(8), game.GetMirror(9)));
        }

        [Fact]
        public void ASaveWithFewerItemsLeavesNoneOfTheEarlierOnesAndLoadReplacesTheItemsWithTheirMirrors()
        {
            using var s = InGame();
            // Three pets, the first mirrored, go into slot 0; after Delete All a single unmirrored
            // pet goes into slot 1, whose unused entries stay null.
            s.Run("tap GameController.OnClickCategory 20", "tap GameController.OnClickMirror", "tap GameController.OnClickMultiItems 0",
                  "tap GameController.OnClickMirror", "tap GameController.OnClickMultiItems 1", "tap GameController.OnClickMultiItems 1");
            Open(s);
            s.Run("tap SaveLoadController.OnClickSave", "tap SaveLoadController.OnClickSaveLoadExit");
            s.Run("tap GameController.OnClickDelete", "wait 0.5", "tap InfoController.OnClickDeleteAllItems", "wait 1", "tap GameController.OnClickMultiItems 0");
            Open(s);
            s.Run("tap SaveLoadController.OnSelectedSlot 1", "tap SaveLoadController.OnClickSave");
            Assert.Equal((3, true, false), (Slot(0).iCountPet, Slot(0).bMPet[0], Slot(0).bMPet[1]));
            Assert.Equal((1, "U0010", null, false), (Slot(1).iCountPet, Slot(1).sPet[0], Slot(1).sPet[1], Slot(1).bMPet[0]));

            // Loading slot 0 brings back the three saved pets, each with its own x scale, and
            // saving them into slot 2 records the same mirror flags again.
            s.Run("tap SaveLoadController.OnSelectedSlot 0", "tap SaveLoadController.OnClickLoad", "wait 0.1");
            var pets = Find("GO_Pet").transform.Cast<Transform>().ToList();
            Assert.Equal(new[] { "U0010 -1", "U0020 1", "U0020 1" }, pets.Select(p => p.GetComponent<Image>().sprite.name + " " + p.localScale.x));
            s.Run("tap SaveLoadController.OnSelectedSlot 2", "tap SaveLoadController.OnClickSave");
            Assert.Equal(new[] { true, false, false }, Slot(2).bMPet.Take(3));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void EscapeOnAQuestionAnswersTheQuestionAndLeavesTheScreenOpen()
        {
            using var s = InGame();
            Open(s);
            s.Run("tap SaveLoadController.OnClickSave", "tap SaveLoadController.OnClickSaveLoadExit");
            Choose(s, 1, 1);
            Open(s);
            // Escape on the overwrite question answers it as a cancel: the question closes, the
            // window stays open and slot 0 keeps its B0010 eye; only a second Escape leaves the
            // window.
            s.Run("tap SaveLoadController.OnClickSave", "wait 0.5", "key Escape", "wait 1");
            Assert.False(Shown("WindowInfo"));
            Assert.True(Shown("WindowSaveLoad"));
            Assert.Equal("B0010", Slot(0).sEye);
            s.Run("key Escape");
            Assert.False(Shown("WindowSaveLoad"));
        }

        [Fact]
        public void DeleteEmptiesTheSlotOfTheChosenCellOnItsPageAndNoOther()
        {
            using var s = InGame();
            Open(s);
            // On page 2 cell 0 is slot 3 and cell 2 is slot 5; deleting with cell 2 chosen empties
            // SaveData5 and leaves slot 3 as it was.
            s.Run("tap SaveLoadController.OnClickNext", "tap SaveLoadController.OnSelectedSlot 0", "tap SaveLoadController.OnClickSave", "tap SaveLoadController.OnSelectedSlot 2", "tap SaveLoadController.OnClickSave",
                  "tap SaveLoadController.OnClickDeleteData", "wait 0.5", "tap InfoController.OnClickDeleteSaveData", "wait 1");
            Assert.Equal("empty", ObscuredPrefs.GetString("SaveData5", "x"));
            Assert.Equal("B0010", Slot(3).sEye);
        }

        [Fact]
        public void AColouredAnimatedHairShowsItsAddedLayerInThePreview()
        {
            using var s = InGame();
            // Adds a sprite under this path to the test Resources, so a coloured hair has an added
            // layer that the preview must draw on HairFrontAcc.
            Resources.Built["ImagesAni/E/E0031A"] = new Sprite { name = "E0031A" };
            s.Run("tap GameController.OnClickCategory 4", "tap GameController.OnClickItem 2", "tap GameController.OnClickColor", "tap GameController.OnClickColorItem 2");
            Open(s);
            s.Run("tap SaveLoadController.OnClickSave");
            Assert.Equal("E0031A", Sprite(Preview(0, "HairFrontBase/HairFrontAcc")));
        }
    }
}

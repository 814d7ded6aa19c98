#pragma warning disable SYSLIB0011
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using CodeStage.AntiCheat.ObscuredTypes;
using Host;
using UnityEngine;
using Xunit;

namespace Program.Tests
{
    /// <summary>Save records and the save/load screen's start-up rules (slots in the prefs, the
    /// notice wipe, the one-time conversion of old saves), driven without the game scene.</summary>
    public class SaveLoadTests
    {
        static string Encode(SaveData d)
        {
            using var m = new MemoryStream();
            new BinaryFormatter().Serialize(m, d);
            return Convert.ToBase64String(m.GetBuffer());
        }

        static SaveData Decode(string s) => (SaveData)new BinaryFormatter().Deserialize(new MemoryStream(Convert.FromBase64String(s)));

        /// <summary>The screen on the menu scene, with a game controller that never starts.</summary>
        static GameController Screen()
        {
            var canvas = SceneKit.Canvas();
            var game = SceneKit.Obj("Game", canvas, active: false).AddComponent<GameController>();
            var screen = Scenes.SaveLoad(canvas);
            screen.GC_Controller = game;
            screen.SC_Sounds = SceneKit.Sounds(canvas);
            return game;
        }

        [Fact]
        public void EditSaveDataGivesEveryItemListItsRoomAndARecordSurvivesTheSlotEncoding()
        {
            var d = new SaveData { sEye = "B0003", iCountPet = 2, bMAccBag = true, iLayerNecklace = 0 };
            d.EditSaveData(4);
            foreach (var f in typeof(SaveData).GetFields().Where(f => f.FieldType.IsArray))
                Assert.Equal(4, ((Array)f.GetValue(d)).Length);
            Assert.Equal(2, d.iCountPet);
            d.sPet[1] = "U0002";
            d.sSpeechBubbleText[0] = "안녕";

            var back = Decode(Encode(d));
            Assert.Equal(("B0003", 2, true, 0), (back.sEye, back.iCountPet, back.bMAccBag, back.iLayerNecklace));
            Assert.Equal(new[] { null, "U0002", null, null }, back.sPet);
            Assert.Equal("안녕", back.sSpeechBubbleText[0]);
        }

        [Fact]
        public void OldSavesAreConvertedOnceAndKeepTheirOutfit()
        {
            using var s = new Session().ToMenu();
            Singleton.instance.SetNotice(false);
            var game = Screen();
            // A save from before speech bubbles had texts.
            var old = new SaveData { sEye = "B0002", sPants = "J0001", iColorSkinIndex = 3, bMShirt = true };
            old.EditSaveData(game.GetMaxItemCount());
            old.sSpeechBubbleText = null;
            ObscuredPrefs.SetString("SaveData7", Encode(old));
            s.Run("wait 0.1");
            Assert.Empty(Engine.Errors);
            Assert.True(ObscuredPrefs.GetBool("DataRefresh", false));
            var converted = Decode(ObscuredPrefs.GetString("SaveData7", "empty"));
            Assert.Equal(("B0002", "J0001", 3, true), (converted.sEye, converted.sPants, converted.iColorSkinIndex, converted.bMShirt));
            Assert.Equal(game.GetMaxItemCount(), converted.sSpeechBubbleText.Length);
            Assert.All(converted.sSpeechBubbleText, t => Assert.Equal("", t));
            Assert.Equal("empty", ObscuredPrefs.GetString("SaveData8", "empty"));

            // Once converted, a later start leaves the slots as they are.
            ObscuredPrefs.SetString("SaveData7", Encode(old));
            s.Restart();
            s.ToMenu();
            Screen();
            s.Run("wait 0.1");
            Assert.Null(Decode(ObscuredPrefs.GetString("SaveData7", "empty")).sSpeechBubbleText);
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
            Assert.True(Singleton.instance.GetNotice());

            Screen();
            s.Run("wait 0.1");
            Assert.Empty(Engine.Errors);
            Assert.Equal("empty", ObscuredPrefs.GetString("SaveData0", "x"));
            Assert.Equal("empty", ObscuredPrefs.GetString("SaveData299", "x"));
            Assert.False(Singleton.instance.GetNotice());
            Assert.Equal(0, (int)Singleton.instance.GetCurrentData());

            // The wipe is not repeated after a restart: a slot saved since then stays.
            ObscuredPrefs.SetString("SaveData5", Encode(kept));
            ObscuredPrefs.Save();
            s.Restart();
            s.ToMenu();
            Screen();
            s.Run("wait 0.1");
            Assert.Equal("B0001", Decode(ObscuredPrefs.GetString("SaveData5", "empty")).sEye);
        }
    }
}

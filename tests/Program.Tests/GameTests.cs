/*
 * Drives the game scene through a Session the way a player would. Each test steps a session from
 * the menu into the game and sends taps, keys and waits through Run. It then reads the scene back
 * through Find and Shown, the shared Singleton and Time.timeScale. Restart starts the app again
 * but keeps what was stored, so the second half of a test checks what survives a restart. Where a
 * flow must log nothing, Engine.Errors is checked empty.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Program.Tests.Session;

namespace Program.Tests
{
    public class GameTests
    {
        /// <summary>From the menu through Play to the game scene.</summary>
        static Session Play(Session s) => s.ToGame(closeTutorial: false);

        /// <summary>Into the game with the tutorial of the first game closed.</summary>
        static Session InGame() => new Session().ToMenu().ToGame();

        /// <summary>
        /// The name of the sprite on the named object's Image, or null when no sprite is set; the
        /// ?. covers a missing sprite, not a missing Image component.
        /// </summary>
        static string SpriteOf(string name) => Find(name).GetComponent<Image>().sprite?.name;

        [Fact]
        public void PlayShowsTheDefaultCharacterTheFirstCategoryAndTheBannerAndTheTutorialOnlyTheFirstTime()
        {
            // A fresh session is the first start ever, which is why the tutorial shows here and
            // not after the restart below.
            using var s = Play(new Session().ToMenu());
            Assert.Equal("A0010", SpriteOf("GO_Eyebrow"));
            Assert.Equal("B0010", SpriteOf("GO_Eye"));
            Assert.Equal("C0010", SpriteOf("GO_Mouth"));
            Assert.Equal("E0010S", SpriteOf("GO_HairFrontBase"));
            Assert.False(Shown("GO_Shirt"));
            Assert.Equal("UI_1", SpriteOf("Tab0"));
            Assert.Equal("UI_2", SpriteOf("Tab1"));
            Assert.True(Shown("GO_Category0") && !Shown("GO_Category1"));
            Assert.True(BannerView.Current.Shown);
            Assert.True(Shown("WindowTutorial"));
            Assert.Equal("1 / 11", Find("Txt_Page").GetComponent<Text>().text);
            Assert.False(Shown("WindowSetting") || Shown("WindowInfo") || Shown("GO_MenuPanel") || Shown("GO_TrashArea"));
            Assert.Empty(Engine.Errors);

            // Restart keeps what was stored, so the second Play shows that the first game cleared
            // and kept the tutorial flag.
            s.Restart();
            Play(s.ToMenu());
            Assert.False(Shown("WindowTutorial"));
            Assert.False(Singleton.instance.GetShowTutorialPopup());
        }

        [Fact]
        public void SettingsChangeVolumesAndLanguageKeepThemAfterARestartAndEscapeClosesThem()
        {
            using var s = InGame();
            // OnClickSetting is tapped after OnClickMenu opens the menu; the 0.5 s wait lets the
            // window finish opening before its state is read.
            s.Run("tap GameController.OnClickMenu", "tap GameController.OnClickSetting", "wait 0.5");
            Assert.True(Shown("WindowSetting"));
            // An open popup pauses the game with a time scale of 0; closing it puts the scale back
            // to 1, as checked after Escape.
            Assert.Equal(0f, Time.timeScale);
            Assert.False(Shown("GO_SubMenu"));
            // The open popup takes the touches: the menu button behind it stays out of reach.
            Assert.Contains("no control on screen", s.Run("pointer down 90 1740", "pointer up 90 1740", "tap GameController.OnClickMenu"));
            Assert.False(Shown("GO_SubMenu"));
            // The music volume lands on the Singleton's AudioSource while the sound volume goes to
            // the global AudioListener; language index 1 switches the labels to Japanese text.
            s.Run("tap SettingController.Slider_MusicVolume 0.3", "tap SettingController.Slider_SoundVolume 0.6", "tap SettingController.OnChangeLanguage 1");
            Assert.Equal(0.3f, Singleton.instance.GetComponent<AudioSource>().volume, 3);
            Assert.Equal(0.6f, AudioListener.volume, 3);
            Assert.Equal("音楽", Find("Txt_Music").GetComponent<Text>().text);
            // The one-second wait lets the closing window finish before Shown and the time scale
            // are read.
            s.Run("key Escape", "wait 1");
            Assert.False(Shown("WindowSetting"));
            Assert.Equal(1f, Time.timeScale);
            s.Run("tap GameController.OnClickMenu");
            Assert.Equal("セッティング", Find("Txt_Settings").GetComponent<Text>().text);

            // After a restart the volumes and language come back from storage, both in the
            // Singleton and in the slider and dropdown once the window opens again.
            s.Restart();
            Play(s.ToMenu());
            Assert.Equal(0.3f, (float)Singleton.instance.GetMusicVolume(), 3);
            Assert.Equal(0.6f, (float)Singleton.instance.GetSoundVolume(), 3);
            Assert.Equal(1, (int)Singleton.instance.GetLanguage());
            s.Run("tap GameController.OnClickMenu", "tap GameController.OnClickSetting", "wait 0.5");
            Assert.Equal(0.3f, Find("S_MusicVolume").GetComponent<Slider>().value, 3);
            Assert.Equal(1, Find("D_Language").GetComponent<Dropdown>().value);
        }

        [Fact]
        public void TheTutorialGoesThroughItsElevenPagesAndCloses()
        {
            using var s = InGame();
            s.Run("tap GameController.OnClickMenu", "tap GameController.OnClickTutorial", "wait 0.5");
            Assert.True(Shown("WindowTutorial"));
            Assert.Equal(0f, Time.timeScale);
            var page = Find("Txt_Page").GetComponent<Text>();
            // Eleven Next taps from page 1 still end on page 11, so Next on the last page stays
            // there; two Prev taps then give page 9.
            for (int i = 0; i < 11; i++) s.Run("tap TutorialController.OnClickNext");
            Assert.Equal("11 / 11", page.text);
            Assert.Equal("T11", SpriteOf("Img_Capture"));
            s.Run("tap TutorialController.OnClickPrev", "tap TutorialController.OnClickPrev");
            Assert.Equal("9 / 11", page.text);
            s.Run("tap TutorialController.OnClickClose", "wait 1");
            Assert.False(Shown("WindowTutorial"));
            Assert.Equal(1f, Time.timeScale);
            // Closing the tutorial also clears the flag that would show it at the start of the
            // next game.
            Assert.False(Singleton.instance.GetShowTutorialPopup());
        }

        [Fact]
        public void InitWarnsThenAcceptResetsTheCharacterAndCancelLeavesIt()
        {
            using var s = InGame();
            // Category 1 item 1 turns the eye sprite into B0020 and category 7 item 1 shows the
            // shirt, giving a changed character for Init to reset.
            s.Run("tap GameController.OnClickCategory 1", "tap GameController.OnClickItem 1",
                  "tap GameController.OnClickCategory 7", "tap GameController.OnClickItem 1");
            Assert.Equal("B0020", SpriteOf("GO_Eye"));
            Assert.True(Shown("GO_Shirt"));

            s.Run("tap GameController.OnClickMenu", "tap GameController.OnClickInit", "wait 0.5");
            Assert.Equal("Any unsaved data will be deleted.\nDo you want to initialize?", Find("Txt_Info").GetComponent<Text>().text);
            Assert.True(Shown("GO_ButtonAccept") && Shown("GO_ButtonCancel"));
            // OnClickClose is the cancel answer: the window goes and the character keeps both
            // changes.
            s.Run("tap InfoController.OnClickClose", "wait 1");
            Assert.False(Shown("WindowInfo"));
            Assert.Equal("B0020", SpriteOf("GO_Eye"));
            Assert.True(Shown("GO_Shirt"));

            // OnClickWarning is the accept answer: the eye and shirt return to their starting
            // state, the first category shows again and the tabs Tab0 and Tab7 read UI_1 and
            // UI_14.
            s.Run("tap GameController.OnClickMenu", "tap GameController.OnClickInit", "wait 0.5", "tap InfoController.OnClickWarning", "wait 1");
            Assert.False(Shown("WindowInfo"));
            Assert.Equal(1f, Time.timeScale);
            Assert.Equal("B0010", SpriteOf("GO_Eye"));
            Assert.False(Shown("GO_Shirt"));
            Assert.True(Shown("GO_Category0") && !Shown("GO_Category7"));
            Assert.Equal("UI_1", SpriteOf("Tab0"));
            Assert.Equal("UI_14", SpriteOf("Tab7"));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void ExitWarnsThenAcceptReturnsToTheMainMenu()
        {
            using var s = InGame();
            s.Run("tap GameController.OnClickMenu", "tap GameController.OnClickExit", "wait 0.5");
            Assert.Equal("Any unsaved data will be deleted.\nDo you want to exit the game?", Find("Txt_Info").GetComponent<Text>().text);
            // Cancelling the exit question keeps the game scene loaded.
            s.Run("tap InfoController.OnClickClose", "wait 1");
            Assert.Equal("04.Game", s.Scene);

            // Accepting exit loads the main scene, lifts the pause, plays the Main music again and
            // hides the banner that entering the game had shown.
            s.Run("tap GameController.OnClickMenu", "tap GameController.OnClickExit", "wait 0.5", "tap InfoController.OnClickWarning", "wait 1");
            Assert.Equal("02.Main", s.Scene);
            Assert.Equal(1f, Time.timeScale);
            Assert.Equal("Main", Singleton.instance.GetComponent<AudioSource>().clip.name);
            Assert.True(Singleton.instance.GetComponent<AudioSource>().isPlaying);
            Assert.False(BannerView.Current.Shown);
        }
    }
}

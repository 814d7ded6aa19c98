/*
 * Checks the intro and the main menu, starting each test from a fresh Session whose first scene is
 * the intro. ToMenu brings up the menu with its notice window open. While the notice is open it
 * takes the taps meant for the buttons behind it, so most tests close it with
 * NoticeController.OnClickClose first. Run returns what the host printed, and the tests search
 * that text for opened URLs and Application.Quit.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Program.Tests.Session;

namespace Program.Tests
{
    public class MenuTests
    {
        [Fact]
        public void StartGoesFromTheIntroToTheMenuWithItsMusicAndDefaultSettings()
        {
            using var s = new Session();
            Assert.Equal("01.Intro", s.Scene);
            // On a fresh start the menu plays the Main music, the music volume reads 1, the
            // language index reads 0 and GO_TitleE is shown.
            s.ToMenu();
            var music = Singleton.instance.GetComponent<AudioSource>();
            Assert.True(music.isPlaying);
            Assert.Equal("Main", music.clip.name);
            Assert.Equal(1f, (float)Singleton.instance.GetMusicVolume());
            Assert.Equal(0, (int)Singleton.instance.GetLanguage());
            Assert.True(Shown("GO_TitleE"));
        }

        [Fact]
        public void PlayLoadsTheGameSceneThroughTheLoadingScreen()
        {
            using var s = new Session().ToMenu();
            // The notice must be closed first; after Play the loading scene is current at 0.6 s,
            // and one second later the game scene has replaced it.
            s.Run("tap NoticeController.OnClickClose", "wait 1", "tap MenuController.OnClickPlay", "wait 0.6");
            Assert.Equal("03.Loading", s.Scene);
            s.Run("wait 1");
            Assert.Equal("04.Game", s.Scene);
        }

        [Fact]
        public void ReviewClosesThenOpensTheStorePage()
        {
            using var s = new Session().ToMenu();
            // While the notice is open, neither a finger nor a tap reaches the review button behind it.
            Assert.Contains("no control on screen is wired to MenuController.OnClickWindowReview",
                s.Run("pointer down 240 360", "pointer up 240 360", "wait 0.5", "tap MenuController.OnClickWindowReview", "wait 0.5"));
            Assert.False(Shown("WindowReview"));
            s.Run("tap NoticeController.OnClickClose", "wait 1");
            s.Run("tap MenuController.OnClickWindowReview", "wait 0.5");
            Assert.True(Shown("WindowReview"));
            Assert.Equal(0f, Time.timeScale);
            // Closing the review window prints nothing, so Run returns an empty string, and the
            // pause ends with it.
            Assert.Equal("", s.Run("tap ReviewController.OnClickClose", "wait 1"));
            Assert.False(Shown("WindowReview"));
            Assert.Equal(1f, Time.timeScale);

            s.Run("tap MenuController.OnClickWindowReview", "wait 0.5");
            // After its half-second opening wait the window has reached full scale, so the next
            // tap meets a fully open window.
            Assert.Equal(Vector3.one, Find("WindowReview").transform.localScale);
            // Review opens the store page through OpenURL, which shows in the printed output, and
            // then closes the window.
            string printed = s.Run("tap ReviewController.OnClickReview", "wait 1");
            Assert.Contains("OpenURL: market://details?id=", printed);
            Assert.False(Shown("WindowReview"));
        }

        [Fact]
        public void TheNoticeShowsInTheSavedLanguageAndEscapeClosesItWithoutQuitting()
        {
            using var s = new Session();
            // The language is written to PlayerPrefs before Restart, so the menu starts with index
            // 1 and shows both the notice text and the GO_TitleJ title in that language.
            PlayerPrefs.SetInt("Language", 1);
            PlayerPrefs.Save();
            s.Restart();
            s.ToMenu();
            Assert.True(Shown("WindowNotice"));
            Assert.StartsWith("★ v.2.0.0アップデート", Find("Txt_NoticeText").GetComponent<Text>().text);
            Assert.True(Shown("GO_TitleJ"));
            // The first Escape closes only the notice; a second Escape, with nothing left open,
            // quits.
            string printed = s.Run("key Escape", "wait 1");
            Assert.DoesNotContain("Quit", printed);
            Assert.False(Shown("WindowNotice"));
            Assert.Contains("Application.Quit", s.Run("key Escape"));
        }

        [Fact]
        public void LinksOpenTheirPagesAndExitQuits()
        {
            using var s = new Session().ToMenu();
            s.Run("tap NoticeController.OnClickClose", "wait 1");
            Assert.Contains("OpenURL: market://details?id=", s.Run("tap MenuController.OnClickAd"));
            Assert.Contains("OpenURL: https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID", s.Run("tap MenuController.OnClickOtherGames"));
            Assert.Contains("Application.Quit", s.Run("tap MenuController.OnClickExit"));
            // The host records the quit, so the flag is checked as well as the printed call.
            Assert.True(s.Host.Quit);
        }
    }
}

/*
 * Drives the game through a Session, whose Run takes host commands such as "tap Class.Method",
 * "wait seconds" and "key" and returns what was printed, and checks the capture features: a
 * picture saved as a screen-sized JPEG, a movie of about five seconds encoded into a GIF, a share
 * that hands a PNG to the share sheet, and the failure popup when a save folder cannot be made.
 * Shown and Find come from Session through the static import. Each test makes its own Session and
 * disposes it, and most end by requiring Engine.Errors to be empty.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using SkiaSharp;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Program.Tests.Session;

namespace Program.Tests
{
    public class CaptureGameTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test and disposes it afterwards, so
        /// CaptureTests.ForgetStaticEvents runs after every test in this class.
        /// </summary>
        public void Dispose() => CaptureTests.ForgetStaticEvents();

        /// <summary>From the menu into the game, the tutorial closed.</summary>
        static Session InGame(Session s) => s.ToGame();

        /// <summary>
        /// Opens the menu, taps full screen and waits a second, then requires both capture buttons
        /// to show, so every test that starts here starts from that state.
        /// </summary>
        static Session FullScreen()
        {
            var s = InGame(new Session().ToMenu());
            s.Run("tap GameController.OnClickMenu", "tap GameController.OnClickFullScreen", "wait 1");
            Assert.True(Shown("GO_ButtonPicture") && Shown("GO_ButtonMovie"));
            return s;
        }

        /// <summary>Runs frames while the GIF is encoded on its worker thread, until the popup opens.</summary>
        static string UntilPopup(Session s)
        {
            string printed = "";
            // The real 20 ms sleep gives the encoding thread time, and the 0.02 s of game time
            // lets frames run to pick up its result. After 500 rounds, about ten seconds, it gives
            // up and the caller's assertions fail. It returns everything printed so that the
            // caller can look for the media-scan broadcast.
            for (int i = 0; i < 500 && !Shown("WindowInfo"); i++) { Thread.Sleep(20); printed += s.Run("wait 0.02"); }
            return printed;
        }

        /// <summary>
        /// The text of the info popup, which both the saved and the failure messages use.
        /// </summary>
        static string Info => Find("Txt_Info").GetComponent<Text>().text;
        /// <summary>
        /// Only prefixes: the album's location follows them, so the tests compare with StartsWith.
        /// </summary>
        const string PictureSaved = "The captured image is saved in the following album.\n\n", MovieSaved = "The movie file is saved in the following album.\n\n";
        /// <summary>The one file of this kind that the game wrote under the storage root.</summary>
        static string Written(Session s, string pattern) => Directory.GetFiles(s.Data, pattern, SearchOption.AllDirectories).Single();
        /// <summary>
        /// Both must show, which is the state before a capture and after it ends, whether the
        /// capture succeeded or failed.
        /// </summary>
        static bool CaptureButtons => Shown("GO_ButtonPicture") && Shown("GO_ButtonMovie");

        [Fact]
        public void PictureWritesTheScreenAsAJpgInThePictureFolderThenTheFlashGoesAndTheSavedPopupShows()
        {
            using var s = FullScreen();
            s.Run("tap GameController.OnClickPicture");
            // Checked before any wait: the flash shows and both buttons hide at once on the tap.
            Assert.True(Shown("GO_Flash"));
            Assert.False(Shown("GO_ButtonPicture") || Shown("GO_ButtonMovie"));
            // Half a second is enough for the flash to end and the file to be written; Written
            // then fails on no JPG or on more than one.
            s.Run("wait 0.5");
            string picture = Written(s, "*.jpg");
            using (var codec = SKCodec.Create(picture))
            {
                Assert.Equal(SKEncodedImageFormat.Jpeg, codec.EncodedFormat);
                // The picture is the whole screen at full size, 1080 x 1920 with the stub's
                // Screen.
                Assert.Equal(new SKSizeI(Screen.width, Screen.height), codec.Info.Size);
            }
            Assert.False(Shown("GO_Flash"));
            Assert.True(CaptureButtons);
            Assert.StartsWith(PictureSaved, Info);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void MovieRecordsAboutFiveSecondsIntoAGifUnderTheNameTheGameHearsThenTheSavedPopup()
        {
            using var s = FullScreen();
            // A tenth of a second lets the recording overlay and its message appear.
            s.Run("tap GameController.OnClickMovie", "wait 0.1");
            Assert.True(Shown("GO_RecordingBackground") && Shown("GO_Recording"));
            Assert.Equal("Making a movie Gif file...\n\nPlease wait a minute.", Find("Txt_Recording").GetComponent<Text>().text);
            Assert.False(Shown("GO_ButtonPicture") || Shown("GO_ButtonMovie"));
            // Five seconds of game frames for the recording, then UntilPopup waits out the
            // encoding.
            s.Run("wait 5");
            string printed = UntilPopup(s);
            string gif = Written(s, "*.gif");
            Assert.Contains("Broadcast: android.intent.action.MEDIA_SCANNER_SCAN_FILE file://" + gif, printed);
            using (var codec = SKCodec.Create(gif))
            {
                // Five seconds of frames gives about 50, and the range allows two either way.
                Assert.InRange(codec.FrameCount, 48, 52);
                // In SkiaSharp, -1 means the GIF loops forever.
                Assert.Equal(-1, codec.RepetitionCount);
            }
            Assert.False(Shown("GO_RecordingBackground") || Shown("GO_Recording"));
            Assert.True(CaptureButtons);
            Assert.StartsWith(MovieSaved, Info);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void ShareTakesAFullScreenShotForTheShareSheetWithTheTagOfTheSavedLanguageAndLeavingRestoresTheControls()
        {
            using var s = InGame(new Session().ToMenu());
            // Picks the second language in the settings and closes them, so the share reads the
            // saved choice and not the dialog's.
            s.Run("tap GameController.OnClickMenu", "tap GameController.OnClickSetting", "wait 0.5",
                  "tap SettingController.OnChangeLanguage 1", "tap SettingController.OnClickClose", "wait 1");
            string printed = s.Run("tap GameController.OnClickMenu", "tap GameController.OnClickShare", "wait 0.5");
            // The expected PNG path, built from this process's persistentDataPath.
            string image = Path.Combine(Application.persistentDataPath, "Screenshot.png");
            // The tag of the saved language (Japanese), the store link and the picture.
            Assert.Matches("Start activity: chooser \"Share\" for android.intent.action.SEND type image/png "
                + "android.intent.extra.TEXT=#\\p{IsKatakana}+\nhttps://share.example/store android.intent.extra.STREAM=file://" + Regex.Escape(image), printed);
            Assert.True(File.Exists(image));
            // After a share, only the full-screen cancel button shows; unlike FullScreen, the
            // picture button stays hidden.
            Assert.True(Shown("GO_ButtonFullScreenCancel"));
            Assert.False(Shown("GO_ButtonMenu") || Shown("GO_MenuCategory") || Shown("GO_ButtonPicture"));

            // Cancelling full screen brings back the menu button, the menu categories and the
            // delete button.
            s.Run("tap GameController.OnClickFullScreenCancel", "wait 1");
            Assert.True(Shown("GO_ButtonMenu") && Shown("GO_MenuCategory") && Shown("GO_ButtonDelete"));
            Assert.False(Shown("GO_ButtonFullScreenCancel"));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void FailedCapturesShowTheFailurePopupAndGiveTheButtonsBackAndFullScreenStaysUntilTheMovieEnds()
        {
            using var s = FullScreen();
            s.Run("tap GameController.OnClickPicture");
            // The Pictures folder is looked up only after the tap, and Single requires exactly one
            // under the storage root.
            string pictures = Directory.GetDirectories(s.Data, "Pictures", SearchOption.AllDirectories).Single();
            Directory.Delete(pictures);
            // An empty file now stands where the folder was, so writing the picture into it fails
            // during the half-second wait.
            File.WriteAllText(pictures, "");
            s.Run("wait 0.5");
            Assert.Equal("Failed to make a movie file.\n\nPlease try again later.", Info);
            Assert.False(Shown("GO_Flash"));
            Assert.True(CaptureButtons);

            s.Run("tap InfoController.OnClickClose", "wait 1");
            string movies = Path.Combine(Path.GetDirectoryName(pictures), "Movies");
            // A file named Movies beside Pictures means the movie folder cannot be made.
            File.WriteAllText(movies, "");
            // Escape and the cancel button are tried during the recording; the assertions below
            // require full screen and the recording overlay to stay.
            s.Run("tap GameController.OnClickMovie", "wait 1", "key Escape", "tap GameController.OnClickFullScreenCancel", "wait 1");
            Assert.True(Shown("GO_ButtonFullScreenCancel") && Shown("GO_Recording"));
            Assert.False(Shown("GO_ButtonMenu"));
            // Four more seconds carry the recording past its five seconds, and it ends with the
            // failure popup.
            s.Run("wait 4");
            Assert.Equal("Failed to make a movie file.\n\nPlease try again later.", Info);
            Assert.False(Shown("GO_Recording") || Shown("GO_RecordingBackground"));
            Assert.True(CaptureButtons);
            // Once the folder can be made, the next movie records and saves.
            File.Delete(movies);
            s.Run("tap InfoController.OnClickClose", "wait 1", "tap GameController.OnClickMovie", "wait 5");
            UntilPopup(s);
            Assert.StartsWith(MovieSaved, Info);
            s.Run("tap InfoController.OnClickClose", "wait 1", "tap GameController.OnClickFullScreenCancel", "wait 1");
            Assert.True(Shown("GO_ButtonMenu"));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void AfterLeavingAndReenteringTheGameAMovieStillEndsWithTheSavedPopup()
        {
            using var s = InGame(new Session().ToMenu());
            // Leaves to the menu through the warning popup, plays again, and then records a movie.
            s.Run("tap GameController.OnClickMenu", "tap GameController.OnClickExit", "wait 0.5", "tap InfoController.OnClickWarning", "wait 1",
                  "tap MenuController.OnClickPlay", "wait 2", "tap GameController.OnClickMenu", "tap GameController.OnClickFullScreen", "wait 1",
                  "tap GameController.OnClickMovie", "wait 5.5");
            UntilPopup(s);
            Assert.StartsWith(MovieSaved, Info);
            Assert.False(Shown("GO_Recording"));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void AfterAShareFullScreenOffersThePictureAgainAndASecondShareSendsOnce()
        {
            using var s = InGame(new Session().ToMenu());
            s.Run("tap GameController.OnClickMenu", "tap GameController.OnClickShare", "wait 0.5", "tap GameController.OnClickFullScreenCancel", "wait 1",
                  "tap GameController.OnClickMenu", "tap GameController.OnClickFullScreen", "wait 1");
            // After a share and its cancel, full screen offers both capture buttons again.
            Assert.True(CaptureButtons);
            s.Run("tap GameController.OnClickFullScreenCancel", "wait 1");
            string printed = s.Run("tap GameController.OnClickMenu", "tap GameController.OnClickShare", "wait 0.5");
            // The second share must start exactly one activity; each line printed with that prefix
            // counts.
            Assert.Single(printed.Split('\n'), l => l.StartsWith("Start activity:"));
        }
    }
}

/*
 * Tests the screen capture and sharing scene. Each test opens a Session on "share-example", drives
 * it with scripted commands through Run, and checks the recorder, the screenshot file, the share
 * sheet output and the label text. Run returns what the commands printed, so tests can match log
 * lines such as the share intent, or "no control on screen" for a tap that hit nothing. Static
 * delegate fields on VSSHARE and Record outlive a session, so Dispose clears them after every
 * test. ComponentsTests uses the same cleanup.
 */
using System;
using System.IO;
using System.Reflection;
using SkiaSharp;
using TalroDor.SharingSystem;
using TalroDor.VSGIF;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Record = TalroDor.VSGIF.Record;
using static Program.Tests.Session;

namespace Program.Tests
{
    public class CaptureTests : IDisposable
    {
        /// <summary>
        /// Static events outlive a scene, as in Unity, and so the sessions of one test run; each
        /// test is a fresh start of the app, so their handlers are forgotten after it.
        /// </summary>
        public void Dispose() => ForgetStaticEvents();

        /// <summary>
        /// Reflects over the non-public static fields of VSSHARE and Record and nulls each one
        /// whose type derives from Delegate, dropping every subscriber of their static events at
        /// once. Public static fields and static state that is not a delegate are left as they are.
        /// </summary>
        internal static void ForgetStaticEvents()
        {
            foreach (var type in new[] { typeof(VSSHARE), typeof(Record) })
                foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.NonPublic))
                    if (typeof(Delegate).IsAssignableFrom(field.FieldType)) field.SetValue(null, null);
        }

        /// <summary>
        /// Reads the TextEventAnimation label, which the share tests use to follow the share
        /// button's state as it animates.
        /// </summary>
        static string Label => Find("TextEventAnimation").GetComponent<Text>().text;

        [Fact]
        public void PausedOrDisabledRecordsNothingResetClearsAndSaveWithNothingFails()
        {
            using var s = new Session("share-example");
            var recorder = The<Recorder>();
            // DORec toggles recording: this first call starts capturing, and the second call below
            // pauses it.
            Record.DORec();
            s.Run("wait 1");
            // Frames captured during the first second; the paused second that follows must leave
            // this count unchanged.
            int frames = recorder.gifElement.m_sprite.Count;
            Assert.True(Record.HaveAGif());
            Record.DORec();
            Assert.Equal(PKPKBJBMGMB.Paused, recorder.gifElement.State);
            s.Run("wait 1");
            Assert.Equal(frames, recorder.gifElement.m_sprite.Count);

            // DOReset drops the captured frames, so HaveAGif turns false. With the Recorder
            // component disabled, a new DORec captures no frames, and DOSave throws
            // InvalidOperationException because there is nothing to save.
            Record.DOReset();
            Assert.False(Record.HaveAGif());
            recorder.enabled = false;
            Record.DORec();
            s.Run("wait 1");
            Assert.Empty(recorder.gifElement.m_sprite);
            Assert.Throws<InvalidOperationException>(() => Record.DOSave());
        }

        [Fact]
        public void TheScreenshotButtonWritesAnImageAndHandsItsTexture()
        {
            using var s = new Session("share-example");
            Texture2D taken = null;
            // The handler is kept in a local so the finally block can remove exactly this delegate
            // even when an assertion fails.
            VSSHARE.OnScreenshotTakenHandler handler = t => taken = t;
            VSSHARE.OnScreenshotTaken += handler;
            try
            {
                // KEAENLBMENA reads false before the first screenshot and true once one has been
                // taken.
                Assert.False(VSSHARE.KEAENLBMENA);
                s.Run("tap BtnTakeScreenshot.OnClickedButton");
                Assert.NotNull(taken);
                Assert.Equal((Screen.width, Screen.height), (taken.width, taken.height));
                // SKCodec reads the written Screenshot.png from the persistent data path, so the
                // test checks the file's real encoding and pixel size and not only the texture
                // handed to the event.
                using var codec = SKCodec.Create(Path.Combine(Application.persistentDataPath, "Screenshot.png"));
                Assert.Equal(SKEncodedImageFormat.Png, codec.EncodedFormat);
                Assert.Equal(new SKSizeI(Screen.width, Screen.height), codec.Info.Size);
                Assert.True(VSSHARE.KEAENLBMENA);
            }
            finally { VSSHARE.OnScreenshotTaken -= handler; }
        }

        [Fact]
        public void TakeAndSendHandsTheTextAndTheImageToTheShareSheetWhileTheLabelFollows()
        {
            using var s = new Session("share-example");
            // The share intent is matched as printed text: a chooser titled Share for SEND with
            // type image/png, the placeholder text and a file URI to the screenshot in the
            // persistent data path.
            string printed = s.Run("tap TakeAndSendScreenshotFromScript.OnClicked");
            string image = Path.Combine(Application.persistentDataPath, "Screenshot.png");
            Assert.Contains("Start activity: chooser \"Share\" for android.intent.action.SEND type image/png "
                + "android.intent.extra.TEXT=YOUR TEXT HERE android.intent.extra.STREAM=file://" + image, printed);
            // Straight after the tap the label reports the share window; a tenth of a second later
            // the share state has settled to closed and the label follows.
            Assert.Equal("Animation - button share is share window", Label);
            s.Run("wait 0.1");
            Assert.Equal(ButtonShareState.isClosed, VSSHARE.GetButtonShareState());
            Assert.Equal("Animation - button share is closed", Label);
        }

        [Fact]
        public void TakeAndShowOpensTheIconWhichHideClosesAndShowReopens()
        {
            using var s = new Session("share-example");
            // Before any screenshot exists, the show button is not on screen, so the tap reports
            // that it hit nothing.
            Assert.Contains("no control on screen", s.Run("tap BtnShowScreenshot.OnClickedButton"));
            s.Run("tap TakeAndShowScreenshotFromScript.OnClicked", "wait 0.1");
            Assert.True(Shown("ScreenshotIcon"));
            Assert.Equal("Screenshot", Find("ScreenshotIcon").GetComponent<Image>().sprite.name);
            Assert.Equal("Animation - button share is icon", Label);
            // While the icon is open, the take-screenshot button cannot be reached either.
            Assert.Contains("no control on screen", s.Run("tap BtnTakeScreenshot.OnClickedButton"));

            s.Run("tap BtnHideScreenshotIcon.OnClickedButton", "wait 0.1");
            Assert.False(Shown("ScreenshotIcon"));
            Assert.Equal("Animation - button share is closed", Label);
            // Once hidden, the hide button itself is gone.
            Assert.Contains("no control on screen", s.Run("tap BtnHideScreenshotIcon.OnClickedButton"));

            // Show now has a screenshot to display, so it reopens the icon and puts the share
            // state back to isIcon.
            s.Run("tap BtnShowScreenshot.OnClickedButton");
            Assert.True(Shown("ScreenshotIcon"));
            Assert.Equal(ButtonShareState.isIcon, VSSHARE.GetButtonShareState());
        }

        [Fact]
        public void MoreGamesOpensItsPage()
        {
            using var s = new Session("share-example");
            // The tap is checked through the OpenURL line that Run returns.
            Assert.Contains("OpenURL: http://moregames.example/asset", s.Run("tap OpenMoreGames.OnClicked"));
        }
    }
}

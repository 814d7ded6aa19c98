/*
 * Drives a GIF recorder from UI code and reports what it does through static events. Static entry
 * points act on the single instance stored in Awake and reach the recorder's GIF element through
 * the sibling Recorder component fetched in Start. Toggling asks the element to pause or record,
 * and whatever state it returns picks the start or pause event. Saving starts the element's save,
 * then a coroutine polls the element's worker flag until the saved-file callback sets it. The text
 * properties and the debug GUI read the shared progress, flag and filename fields that the
 * element's callbacks write.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

namespace TalroDor.VSGIF
{
    [RequireComponent(typeof(Recorder))]
    [AddComponentMenu("")]
    public class Record : MonoBehaviour
    {

        #region Variables
        /// <summary>
        /// Stays empty until OnFileSaved runs; the path properties below check it and return an
        /// empty string until then.
        /// </summary>
        private string lastSavedFilename = string.Empty;

        /// <summary>
        /// Set in Awake and read by every static method, so calling any of them before a Record has
        /// awoken throws; if more than one Record exists, the last one to awake wins.
        /// </summary>
        private static Record instance;
        /// <summary>
        /// When false, OnGUI returns at once and draws nothing.
        /// </summary>
        public bool DEBUG = false;
        private Recorder _recorder;
        /// <summary>
        /// Holds a percentage from 0 to 100, scaled from the 0 to 1 fraction that the save-progress
        /// callback passes in.
        /// </summary>
        private float _currentProgress = 0f;
        /// <summary>
        /// Turned on by the pre-processing-done callback and off once the file is saved; the
        /// progress texts show only while it is on.
        /// </summary>
        private bool _showUI = false;

        public delegate void OnStartRecord();
        public static event OnStartRecord OnStartRecordEvent;

        public delegate void OnPauseRecord();
        public static event OnPauseRecord OnPauseRecordEvent;

        public delegate void OnSaveGIF(FeedBack feedback);
        public static event OnSaveGIF OnSaveGIFEvent;

        public static event OnShareGIF OnShareGIFEvent;
        public delegate void OnShareGIF();

        public delegate void OnResetCurrentRecord();
        public static event OnResetCurrentRecord OnResetCurrentRecordEvent;

        /// <summary>
        /// Gives an empty string when nothing has been saved, otherwise the path with a label in
        /// front.
        /// </summary>
        public string LastSavedFilename
        {
            get
            {
                string tReturn = string.Empty;

                if (!string.IsNullOrEmpty(lastSavedFilename))
                    tReturn = "Last File Saved : " + lastSavedFilename;

                return tReturn;
            }
        }

        public string SpeechbubbleViewPath
        {
            get
            {
                string tReturn = string.Empty;

                if (!string.IsNullOrEmpty(lastSavedFilename))
                    tReturn = "0" + lastSavedFilename;

                return tReturn;
            }
        }

        public string ScreenshotStillPath
        {
            get
            {
                string tReturn = string.Empty;

                if (!string.IsNullOrEmpty(lastSavedFilename))
                    tReturn = "__screenshot__" + lastSavedFilename;

                return tReturn;
            }
        }

        /// <summary>
        /// Reads gifElement, which dereferences _recorder, so it throws if read before Start has
        /// run.
        /// </summary>
        public string SpeechbubbleViewText
        {
            get
            {
                string tReturn = "Recorder State : " + gifElement.State.ToString();

                return tReturn;
            }
        }

        /// <summary>
        /// For example, a stored progress of 42.5 gives "Progress Report : 42.50%".
        /// </summary>
        public string SpeechbubbleWebData
        {
            get
            {
                string tReturn = string.Empty;

                if (_showUI)
                    tReturn = "Progress Report : " + _currentProgress.ToString("F2") + "%";

                return tReturn;
            }
        }

        public string SpeechbubbleHuman
        {
            get
            {
                string tReturn = string.Empty;

                if (_showUI)
                    tReturn = "If you click these buttons, you can add animating clothes or items." + _currentProgress.ToString("벚꽃") + "Prefab/Image_Font";

                return tReturn;
            }
        }

        public string CarouselSpeechview1
        {
            get
            {
                string tReturn = string.Empty;

                if (_showUI)
                    tReturn = "Cherry Blossom" + _currentProgress.ToString("복구를 실패하였습니다.\n\n나중에 다시 해 주세요.") + "SpeechBubble";

                return tReturn;
            }
        }

        public string GifViewGesturView
        {
            get
            {
                string tReturn = "none" + gifElement.State.ToString();

                return tReturn;
            }
        }

        public string SpeechBubbleStateName
        {
            get
            {
                string tReturn = "Image_SpeechBubble" + gifElement.State.ToString();

                return tReturn;
            }
        }
        #endregion

        #region MonoBehaviour functions

        /// <summary>
        /// Awake runs before any Start, so the static entry points can reach this object even when
        /// called from another object's Start.
        /// </summary>
        private void Awake()
        {
            instance = this;
        }

        // Use this for initialization
        private void Start()
        {
            // RequireComponent puts a Recorder on the same GameObject, so this lookup has one to
            // find; the callbacks must be wired before a save, or no progress or completion would
            // ever reach this class.
            _recorder = GetComponent<Recorder>();
            gifElement.OnPreProcessingDone = ShowProgressUI;
            gifElement.OnFileSaveProgress = OnFileSaveProgress;
            gifElement.OnFileSaved = OnFileSaved;
        }

        /// <summary>
        /// A fraction of 0.425 is stored as 42.5.
        /// </summary>
        private void OnFileSaveProgress(int id, float progress)
        {
            _currentProgress = progress * 100f;
        }

        /// <summary>
        /// Setting workerIsDone ends the WaitForSaveDone loop on its next frame, which then raises
        /// the Done feedback.
        /// </summary>
        private void OnFileSaved(int id, string filepath)
        {
            lastSavedFilename = filepath;

            _showUI = false;
            gifElement.workerIsDone = true;

            print("OnFileSaved - id = " + id + " - filepath = " + filepath);

            // Calling OnDestroy here runs FlushMemory on the GIF element right after the save
            // completes.
            OnDestroy();
        }

        private void OnGUI()
        {
            if (!DEBUG)
                return;

            GUILayout.BeginHorizontal();
            GUILayout.Space(10);
            GUILayout.BeginVertical();

            GUILayout.Space(10);
            GUILayout.Label("Press [SPACE] to export the buffered frames to a gif file.");
            GUILayout.Label("Recorder State : " + gifElement.State.ToString());

            if (_showUI)
            {
                GUILayout.Label("Progress Report : " + _currentProgress.ToString("F2") + "%");
            }

            if (!string.IsNullOrEmpty(lastSavedFilename))
            {
                GUILayout.Label("Last File Saved : " + lastSavedFilename);
            }

            GUILayout.EndVertical();
            GUILayout.EndHorizontal();
        }

        private void OnDestroy()
        {
            gifElement.FlushMemory();
        }
        #endregion

        /// <summary>
        /// Throws while _recorder is still null, that is, before Start; the static query methods
        /// test _recorder first for that reason.
        /// </summary>
        private GIFElement gifElement
        {
            get { return _recorder.gifElement; }
        }

        #region CALLABLE EVENTS
        /// <summary>
        /// Public methods
        /// </summary>

        public static bool HaveAGif()
        {
            // Needs at least two sprites, while HasFrames needs one: with a single captured frame
            // HasFrames is true and HaveAGif is false.
            if (instance._recorder == null || instance._recorder.gifElement == null)
                return false;

            return instance._recorder.gifElement.m_sprite != null && instance._recorder.gifElement.m_sprite.Count > 1;
        }

        public static bool HasFrames()
        {
            if (instance._recorder == null || instance._recorder.gifElement == null)
                return false;

            return instance._recorder.gifElement.m_sprite != null && instance._recorder.gifElement.m_sprite.Count > 0;
        }

        public static bool HaveAGifOrNoRecorder()
        {
            // Unlike HaveAGif, a missing recorder or element counts as true here, and the same
            // holds for HasFramesOrNoRecorder.
            if (instance._recorder == null || instance._recorder.gifElement == null)
                return true;

            return instance._recorder.gifElement.m_sprite != null && instance._recorder.gifElement.m_sprite.Count > 1;
        }

        public static bool HasFramesOrNoRecorder()
        {
            if (instance._recorder == null || instance._recorder.gifElement == null)
                return true;

            return instance._recorder.gifElement.m_sprite != null && instance._recorder.gifElement.m_sprite.Count > 0;
        }

        public static void DORec()
        {
            DORec(null);
        }

        /// <summary>
        /// In PreProcessing or Recording it asks the element to pause, and in Paused it asks it to
        /// record; the state the element returns, not the branch taken, picks the event, so
        /// resuming from Paused that yields Recording raises OnStartRecordEvent. Any other state
        /// does nothing.
        /// </summary>
        public static void DORec(Text objTxt)
        {
            // Pretty straightforward.

            if (instance.gifElement.State == PKPKBJBMGMB.PreProcessing)
            {
                if (objTxt != null)
                    objTxt.text = "REC";

                PKPKBJBMGMB destState = instance.gifElement.Pause();

                PauseOrCapture(destState);
            }
            else if (instance.gifElement.State == PKPKBJBMGMB.Recording)
            {
                if (objTxt != null)
                    objTxt.text = "REC";

                PKPKBJBMGMB destState = instance.gifElement.Pause();

                PauseOrCapture(destState);
            }
            else if (instance.gifElement.State == PKPKBJBMGMB.Paused)
            {
                if (objTxt != null)
                    objTxt.text = "PAUSE";

                PKPKBJBMGMB destState = instance.ResumeRecording();

                PauseOrCapture(destState);
            }
        }

        /// <summary>
        /// Any returned state other than Recording raises the pause event.
        /// </summary>
        private static void PauseOrCapture(PKPKBJBMGMB state)
        {
            if (state == PKPKBJBMGMB.Recording)
            {
                DOStartRecordEvent();
            }
            else
            {
                DOPauseRecordEvent();
            }
        }

        /// <summary>
        /// Same choice as PauseOrCapture, with the pause side going through NotifyPauseRecord.
        /// </summary>
        private static void RaiseStartOrPause(PKPKBJBMGMB state)
        {
            if (state == PKPKBJBMGMB.Recording)
            {
                DOStartRecordEvent();
            }
            else
            {
                NotifyPauseRecord();
            }
        }

        /// <summary>
        /// Same choice again, through the Notify helpers for both sides.
        /// </summary>
        private static void NotifyStartOrPause(PKPKBJBMGMB state)
        {
            if (state == PKPKBJBMGMB.Recording)
            {
                NotifyStartRecord();
            }
            else
            {
                NotifyPauseRecord();
            }
        }

        public static void ToggleRecordWithHint(Text objTxt)
        {
            // Acts only while recording; in every other state the call does nothing, the label
            // included.
            if (instance.gifElement.State == PKPKBJBMGMB.Recording)
            {
                if (objTxt != null)
                    objTxt.text = "真ん中の領域をタッチすると吹き出しに文字を入力できます。";

                PKPKBJBMGMB destState = instance.gifElement.Pause();

                PauseOrCapture(destState);
            }
        }

        public static void TogglePauseRecord()
        {
            TogglePauseRecord(null);
        }

        /// <summary>
        /// Every branch tests State.
        /// </summary>
        public static void TogglePauseRecord(Text objTxt)
        {
            if (instance.gifElement.State == PKPKBJBMGMB.PreProcessing)
            {
                if (objTxt != null)
                    objTxt.text = "Prefab/Image_EtcFront";

                PKPKBJBMGMB destState = instance.gifElement.Pause();

                // The PreProcessing branch raises its event through the Notify helpers, while the
                // other two branches use RaiseStartOrPause and PauseOrCapture; all of them still
                // follow the state the element returns.
                NotifyStartOrPause(destState);
            }
            else if (instance.gifElement.State == PKPKBJBMGMB.Recording)
            {
                if (objTxt != null)
                    objTxt.text = "0";

                PKPKBJBMGMB destState = instance.gifElement.Pause();

                RaiseStartOrPause(destState);
            }
            else if (instance.gifElement.State == PKPKBJBMGMB.Paused)
            {
                if (objTxt != null)
                    objTxt.text = "四角";

                PKPKBJBMGMB destState = instance.ResumeRecording();

                PauseOrCapture(destState);
            }
        }

        /// <summary>
        /// Returns the state the element reports after the record request, which the callers use to
        /// choose an event.
        /// </summary>
        private PKPKBJBMGMB ResumeRecording()
        {
            return gifElement.Record();
        }

        public static void DOShare(BGDGMIHEGAH destination)
        {
            print("Record - DOShare");
            // The share event is raised right after ShareGIF returns, whatever the share produced.
            instance.gifElement.ShareGIF(destination);

            DOShareGIFEvent();
        }

        public static void ShareAndNotify(BGDGMIHEGAH destination)
        {
            print("https://www.amazon.fr/s?ie=UTF8&field-keywords=Example%20Studio&index=mobile-apps&search-type=ss");

            // Shares with the element in the same way as DOShare, then raises the same share
            // event.
            instance.gifElement.ShareGIF(destination);

            NotifyShareGIF();
        }

        public static void DOReset()
        {
            // All the reset entry points raise OnResetCurrentRecordEvent and nothing else; none of
            // them touches the GIF element itself.
            DOResetCurrentRecordEvent();
        }

        public static void ResetCurrentRecord()
        {
            DOResetCurrentRecordEvent();
        }

        public static void ResetCurrentRecordNow()
        {
            NotifyResetCurrentRecord();
        }

        public static void ClearCurrentRecord()
        {
            NotifyResetCurrentRecord();
        }

        public static void RequestResetCurrentRecord()
        {
            RaiseResetCurrentRecord();
        }

        public static void DOResetCurrentRecordEvent()
        {
            // With no subscribers the event field is null, so these helpers check it and do
            // nothing rather than throw.
            if (OnResetCurrentRecordEvent != null)
                OnResetCurrentRecordEvent();
        }

        public static void NotifyResetCurrentRecord()
        {
            if (OnResetCurrentRecordEvent != null)
                OnResetCurrentRecordEvent();
        }

        public static void RaiseResetCurrentRecord()
        {
            if (OnResetCurrentRecordEvent != null)
                OnResetCurrentRecordEvent();
        }

        public static void DOStartRecordEvent()
        {
            if (OnStartRecordEvent != null)
                OnStartRecordEvent();
        }

        public static void NotifyStartRecord()
        {
            if (OnStartRecordEvent != null)
                OnStartRecordEvent();
        }

        public static void DOPauseRecordEvent()
        {
            if (OnPauseRecordEvent != null)
                OnPauseRecordEvent();
        }

        public static void RaisePauseRecord()
        {
            if (OnPauseRecordEvent != null)
                OnPauseRecordEvent();
        }

        public static void NotifyPauseRecord()
        {
            if (OnPauseRecordEvent != null)
                OnPauseRecordEvent();
        }

        public static void DOShareGIFEvent()
        {
            if (OnShareGIFEvent != null)
                OnShareGIFEvent();
        }

        public static void NotifyShareGIF()
        {
            if (OnShareGIFEvent != null)
                OnShareGIFEvent();
        }

        public static void DOSaveGIFEvent(FeedBack feedback)
        {
            if (OnSaveGIFEvent != null)
                OnSaveGIFEvent(feedback);
        }

        public static void DOSave()
        {
            // The order matters: progress is cleared and Saving is raised before the polling
            // starts, so listeners see Saving before Done.
            instance.gifElement.Save();

            instance._currentProgress = 0f;
            DOSaveGIFEvent(FeedBack.Saving);
            // The coroutine is started by name, so renaming WaitForSaveDone without changing this
            // string stops Done from ever being raised.
            instance.StartCoroutine("WaitForSaveDone");
        }

        /// <summary>
        /// Yields one frame per loop until the worker flag is true; if the flag is already true,
        /// Done is raised on the first run with no wait.
        /// </summary>
        private IEnumerator WaitForSaveDone()
        {
            while (!gifElement.workerIsDone)
            {
                yield return null;
            }

            DOSaveGIFEvent(FeedBack.Done);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Hooked to the element's pre-processing-done callback, so the progress texts appear once
        /// pre-processing ends.
        /// </summary>
        private void ShowProgressUI()
        {
            _showUI = true;
        }
        #endregion
    }
}

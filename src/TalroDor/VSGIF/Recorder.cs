using System;
using System.Collections;
using System.Threading;
using UnityEngine;
using UnityEngine.Events;

namespace TalroDor.VSGIF
{
    /// <summary>
    /// Sits on the capturing camera beside Record. While it is enabled and its gifElement records,
    /// it copies the screen into the gifElement's buffer m_FramePerSecond times a second, at the end
    /// of the frame, at m_Width pixels wide (the height follows the screen's aspect).
    /// </summary>
    public class Recorder : MonoBehaviour
    {
        public int m_Width = 320;
        [Range(1, 30)]
        public int m_FramePerSecond = 10;
        /// <summary>Seconds of frames the buffer keeps; older frames are dropped.</summary>
        public float m_BufferSize = 6f;
        /// <summary>-1 plays once, 0 loops forever, n loops n times.</summary>
        public int m_Repeat = 0;
        public System.Threading.ThreadPriority m_WorkerPriority = System.Threading.ThreadPriority.BelowNormal;
        /// <summary>
        /// On Android, the folder under the phone's storage root (persistentDataPath cut at
        /// "/Android") that the GIF files go to; empty, and on other platforms, persistentDataPath.
        /// </summary>
        public string m_StorageFolder = "";

        [Serializable]
        public class FileNameEvent : UnityEvent<string> { }
        /// <summary>Hears the name (without ".gif") of each GIF file as a save starts.</summary>
        public FileNameEvent onFileName = new FileNameEvent();

        public GIFElement gifElement;

        private float elapsed;

        internal int FrameWidth { get; private set; }
        internal int FrameHeight { get; private set; }
        internal int MaxFrames { get { return Mathf.CeilToInt(m_BufferSize * m_FramePerSecond); } }

        private void Awake()
        {
            FrameWidth = m_Width;
            FrameHeight = Mathf.RoundToInt(m_Width * (float)Screen.height / Screen.width);
            gifElement = new GIFElement(this);
            Record.OnResetCurrentRecordEvent += gifElement.FlushMemory;
        }

        private void Update()
        {
            if (gifElement.State != PKPKBJBMGMB.Recording)
            {
                elapsed = 0f;
                return;
            }

            elapsed += Time.unscaledDeltaTime;
            float interval = 1f / m_FramePerSecond;
            if (elapsed >= interval)
            {
                elapsed -= interval;
                StartCoroutine(GrabFrame());
            }
        }

        private IEnumerator GrabFrame()
        {
            yield return new WaitForEndOfFrame();
            gifElement.AddFrame();
        }

        private void OnDestroy()
        {
            Record.OnResetCurrentRecordEvent -= gifElement.FlushMemory;
            gifElement.FlushMemory();
        }

        internal string SaveFolder()
        {
            string folder = Application.persistentDataPath;
            if (Application.platform == RuntimePlatform.Android && !string.IsNullOrEmpty(m_StorageFolder))
            {
                folder = folder.Substring(0, folder.IndexOf("/Android")) + "/" + m_StorageFolder;
                System.IO.Directory.CreateDirectory(folder);
            }
            return folder;
        }
    }
}

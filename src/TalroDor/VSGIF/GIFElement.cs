using System;
using System.Collections.Generic;
using UnityEngine;

namespace TalroDor.VSGIF
{
    /// <summary>The recorder's state.</summary>
    public enum PKPKBJBMGMB
    {
        PreProcessing,
        Recording,
        Paused
    }

    /// <summary>What Record.OnSaveGIFEvent reports while a GIF is saved.</summary>
    public enum FeedBack
    {
        Saving,
        Done
    }

    /// <summary>Where a saved GIF is shared.</summary>
    public enum BGDGMIHEGAH
    {
        Native
    }

    /// <summary>
    /// The recording that a Recorder owns: a ring buffer of screen frames (m_sprite) that holds the
    /// last m_BufferSize seconds, its state, and the save that turns the buffer into a GIF file on a
    /// worker thread. Record hooks the three delegate fields.
    /// </summary>
    public class GIFElement
    {
        private readonly Recorder recorder;
        private string lastSavedPath;

        public PKPKBJBMGMB State { get; private set; }

        /// <summary>The buffered frames, oldest first. Locked while it changes, as the worker thread flushes it.</summary>
        public readonly Queue<RenderTexture> m_sprite = new Queue<RenderTexture>();

        /// <summary>Set by Record.OnFileSaved on the worker thread, polled on the main thread.</summary>
        public volatile bool workerIsDone;

        public Action OnPreProcessingDone;
        public Action<int, float> OnFileSaveProgress;
        public Action<int, string> OnFileSaved;

        public GIFElement(Recorder recorder)
        {
            this.recorder = recorder;
            State = PKPKBJBMGMB.Paused;
        }

        /// <summary>Starts or resumes recording, except while the frames are being read for a save.</summary>
        public PKPKBJBMGMB Record()
        {
            if (State != PKPKBJBMGMB.PreProcessing)
                State = PKPKBJBMGMB.Recording;
            return State;
        }

        public PKPKBJBMGMB Pause()
        {
            if (State != PKPKBJBMGMB.PreProcessing)
                State = PKPKBJBMGMB.Paused;
            return State;
        }

        /// <summary>
        /// Copies the screen into the buffer, reusing the oldest frame once the buffer is full.
        /// </summary>
        internal void AddFrame()
        {
            lock (m_sprite)
            {
                RenderTexture frame = m_sprite.Count >= recorder.MaxFrames ? m_sprite.Dequeue() : new RenderTexture(recorder.FrameWidth, recorder.FrameHeight, 0);
                ScreenCapture.CaptureScreenshotIntoRenderTexture(frame);
                m_sprite.Enqueue(frame);
            }
        }

        /// <summary>
        /// Reads the buffered frames, names the file (the recorder's onFileName hears the name), and
        /// hands the frames to a worker thread that encodes the GIF. Throws when nothing was recorded.
        /// </summary>
        public void Save()
        {
            // A save ends the recording, also when it fails, so that the next Record starts again.
            State = PKPKBJBMGMB.Paused;
            if (m_sprite.Count == 0)
                throw new InvalidOperationException("There is no recorded frame to save.");

            string fileName = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            string path = recorder.SaveFolder() + "/" + fileName + ".gif";
            recorder.onFileName.Invoke(fileName);

            workerIsDone = false;
            State = PKPKBJBMGMB.PreProcessing;

            List<BBJOHLMLPLP> frames = new List<BBJOHLMLPLP>();
            Texture2D reader = new Texture2D(recorder.FrameWidth, recorder.FrameHeight, TextureFormat.RGB24, false);
            lock (m_sprite)
            {
                foreach (RenderTexture frame in m_sprite)
                {
                    RenderTexture.active = frame;
                    reader.ReadPixels(new Rect(0, 0, frame.width, frame.height), 0, 0);
                    frames.Add(new BBJOHLMLPLP(frame.width, frame.height, reader.GetPixels32()));
                }
            }
            RenderTexture.active = null;

            State = PKPKBJBMGMB.Paused;
            if (OnPreProcessingDone != null)
                OnPreProcessingDone();

            WorkerThread worker = new WorkerThread(recorder.m_WorkerPriority);
            worker.items = frames;
            worker.processor = new KECPDFHFMKD(recorder.m_Repeat, Mathf.RoundToInt(100f / recorder.m_FramePerSecond));
            worker.path = path;
            worker.onProgress = (id, progress) =>
            {
                if (OnFileSaveProgress != null)
                    OnFileSaveProgress(id, progress);
            };
            worker.onComplete = (id, file) =>
            {
                lastSavedPath = file;
                if (OnFileSaved != null)
                    OnFileSaved(id, file);
            };
            worker.Start();
        }

        /// <summary>Hands the last saved GIF to the share sheet.</summary>
        public void ShareGIF(BGDGMIHEGAH destination)
        {
            if (lastSavedPath == null)
            {
                Debug.LogWarning("No GIF has been saved yet.");
                return;
            }
            ShareSheet.Send("", lastSavedPath, "image/gif", null);
        }

        /// <summary>Empties the buffer; safe to call again, and from the worker thread.</summary>
        public void FlushMemory()
        {
            lock (m_sprite)
            {
                foreach (RenderTexture frame in m_sprite)
                    frame.Release();
                m_sprite.Clear();
            }
        }
    }
}

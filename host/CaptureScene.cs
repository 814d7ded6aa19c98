// The game scene's capture objects as the scene file sets them: the camera's GIF recorder, off until
// a movie starts, writes into the album's Movies folder under the storage root (where the game's Done
// handler looks) and tells GameController the name of each file it writes.
using TalroDor.VSGIF;
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        static void Capture(GameController gc)
        {
            var recorder = GameObject.Find("Main Camera").GetComponent<Recorder>();
            recorder.m_StorageFolder = "PastelGirl/Movies";
            recorder.onFileName.AddPersistentListener(gc, "SetMovieFileName", null, true);
            recorder.enabled = false;
        }
    }
}

/*
 * Builds an Android ACTION_SEND intent through Unity's Java bridge from a text and an optional
 * file, then starts it from Unity's current activity. On any other platform it only logs a warning
 * and returns.
 */
using UnityEngine;

namespace TalroDor
{
    /// <summary>
    /// Hands a text and a file to the platform's share sheet: on Android a send intent, through the
    /// chooser, or straight to one app when a package is named.
    /// </summary>
    internal static class ShareSheet
    {
        internal static void Send(string text, string filePath, string mimeType, string package)
        {
            if (Application.platform != RuntimePlatform.Android)
            {
                Debug.LogWarning("Sharing goes through an Android intent; this platform has none.");
                return;
            }

            AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
            AndroidJavaObject intent = new AndroidJavaObject("android.content.Intent");
            intent.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
            // With no file the type is always text/plain and mimeType is ignored; with a file the
            // caller's type applies, such as image/png for a screenshot or image/gif for a
            // recording.
            intent.Call<AndroidJavaObject>("setType", filePath == null ? "text/plain" : mimeType);
            intent.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), text);
            if (filePath != null)
            {
                AndroidJavaObject uri = new AndroidJavaClass("android.net.Uri").CallStatic<AndroidJavaObject>("parse", "file://" + filePath);
                intent.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uri);
            }

            AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
            // A named package sends the intent straight to that app with no chooser; null wraps it
            // in the system chooser titled Share.
            if (package != null)
            {
                intent.Call<AndroidJavaObject>("setPackage", package);
                activity.Call("startActivity", intent);
            }
            else
            {
                activity.Call("startActivity", intentClass.CallStatic<AndroidJavaObject>("createChooser", intent, "Share"));
            }
        }
    }
}

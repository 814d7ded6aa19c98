// Stand-in for Unity's Java bridge (AndroidJavaObject, AndroidJavaClass, AndroidJNI) and the Java
// side the game talks to: the activity, Uri, Intent (a broadcast or a started activity prints a
// line), and the game's storage-permission plugin, which grants at once and answers through
// UnitySendMessage to the object named PermissionCheck (CallbackPicture for 0, CallbackMoive for 1,
// CallbackShare for 2).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class AndroidJNI
    {
        /// <summary>
        /// Nothing is attached here and 0 always comes back, unlike Unity, which attaches the
        /// calling thread to the Java VM.
        /// </summary>
        public static int AttachCurrentThread() => 0;
    }

    public class AndroidJavaObject : IDisposable
    {
        readonly string className;
        readonly object[] args;
        string action, type;
        readonly List<string> extras = new List<string>();

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            this.args = args;
            if (className == "android.content.Intent" && args.Length > 0) action = args[0] as string;
        }

        public void Call(string methodName, params object[] args) => Call<object>(methodName, args);

        public T Call<T>(string methodName, params object[] args)
        {
            // The game's plugin, known by its calls' names.
            switch (methodName)
            {
                case "CheckWriteExternalStorage":
                    string callback = new[] { "CallbackPicture", "CallbackMoive", "CallbackShare" }[(int)args[0]];
                    Engine.AtEndOfFrame(() => GameObject.Find("PermissionCheck")?.SendMessage(callback));
                    return default;
                case "SendShare":
                    Engine.Print($"Share: \"{args[0]}\" {args[1]}");
                    return default;
            }
            switch (className + "." + methodName)
            {
                case "android.content.Intent.setAction": action = (string)args[0]; break;
                case "android.content.Intent.setType": type = (string)args[0]; break;
                case "android.content.Intent.putExtra": extras.Add(args[0] + "=" + args[1]); return (T)(object)this;
                case "android.app.Activity.sendBroadcast": Engine.Print("Broadcast: " + args[0]); break;
                case "android.app.Activity.startActivity": Engine.Print("Start activity: " + args[0]); break;
            }
            // Any call not matched above does nothing and gives default, whereas Unity invokes the
            // Java method and throws AndroidJavaException when no such method is found.
            return default;
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            switch (className + "." + methodName)
            {
                case "android.net.Uri.parse": return (T)(object)new AndroidJavaObject("android.net.Uri", args);
                case "android.content.Intent.createChooser": return (T)(object)new AndroidJavaObject("android.content.Intent", "createChooser", args[0], args[1]);
            }
            return default;
        }

        public T GetStatic<T>(string fieldName)
        {
            if (className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity")
                return (T)(object)new AndroidJavaObject("android.app.Activity");
            if (className == "android.content.Intent" && typeof(T) == typeof(string))
                return (T)(object)("android.intent." + (fieldName.StartsWith("ACTION_") ? "action." + fieldName.Substring(7) : "extra." + fieldName.Substring(6)));
            return default;
        }

        public override string ToString()
        {
            if (className == "android.net.Uri") return Convert.ToString(args[0]);
            if (className != "android.content.Intent") return className;
            if (action == "createChooser") return $"chooser \"{args[2]}\" for {args[1]}";
            var parts = new List<string> { action ?? "(no action)" };
            if (args.Length > 1) parts.Add(Convert.ToString(args[1]));
            if (type != null) parts.Add("type " + type);
            parts.AddRange(extras);
            return string.Join(" ", parts);
        }

        /// <summary>
        /// Nothing is released here, unlike Unity, which frees the Java reference on Dispose.
        /// </summary>
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}

// A run of the host as a user types it: a data folder of its own, the commands, and what it printed.
using System;
using System.IO;
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Program.Tests
{
    public sealed class Session : IDisposable
    {
        public readonly string Data = Path.Combine(Path.GetTempPath(), "program-tests-" + Guid.NewGuid().ToString("N"));
        StringWriter output = new StringWriter();
        public GameHost Host { get; private set; }

        public Session(string scene = "01.Intro")
        {
            Environment.SetEnvironmentVariable("PROGRAM_DATA", Data);
            Start(scene);
        }

        void Start(string scene)
        {
            Host = new GameHost(output);
            Host.Start(scene);
        }

        /// <summary>Leaves the app and starts it again on the same data.</summary>
        public void Restart(string scene = "01.Intro")
        {
            Host.Stop();
            Start(scene);
        }

        /// <summary>Runs the commands and returns what they printed.</summary>
        public string Run(params string[] commands)
        {
            output.GetStringBuilder().Clear();
            foreach (var c in commands) Host.Execute(c);
            return output.ToString();
        }

        /// <summary>From the intro to the main menu.</summary>
        public Session ToMenu() { Run("wait 3"); Assert.Equal("02.Main", Scene); return this; }

        /// <summary>From the menu through Play into the game, closing the tutorial that the first game shows.</summary>
        public Session ToGame(bool closeTutorial = true)
        {
            Run("tap NoticeController.OnClickClose", "wait 1", "tap MenuController.OnClickPlay", "wait 2");
            if (closeTutorial) Run("tap TutorialController.OnClickClose", "wait 1");
            Assert.Equal("04.Game", Scene);
            return this;
        }

        public string Scene => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
        public static GameObject Find(string name) => Engine.SceneObjects().FirstOrDefault(g => g.name == name);
        public static bool Shown(string name) => Find(name) is GameObject g && g.activeInHierarchy;
        public static T The<T>() where T : Component => Engine.SceneObjects().Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("PROGRAM_DATA", null);
            try { Directory.Delete(Data, true); } catch (IOException) { }
        }
    }
}

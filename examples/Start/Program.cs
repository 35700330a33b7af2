// The host's part of the engine: starts the game server stand-in on 127.0.0.1 (port: first
// argument, else GAME_SERVER_PORT, else 8085), points the client's server url at it through the
// saved setting that GameUrls reads, creates the object holding Main and steps frames until the
// game reports init complete, a step fails, or the time runs out; then prints the game's log.
// LoadScenes stands in for the engine's scene files: Main's object, and the location scene's Game.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using GameServer;
using Sh;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Start
{
    public static class Program
    {
        private const float FrameSeconds = 1f / 30f;
        private const int MaxFrames = 30 * 120;

        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : GameServer.Program.DefaultPort();
            string resources = Path.Combine(AppContext.BaseDirectory, "resources");
            using (var server = new GameServerStandIn(port, resources))
            {
                server.Start();
                Console.WriteLine("Game server stand-in on " + server.Url);
                PlayerPrefs.SetString("GameUrls.LastServerUrlKey", server.Url);

                bool failed = false;
                Application.logMessageReceived += (message, stack, type) =>
                {
                    if (type == LogType.Exception || message.StartsWith("Critical Error:"))
                    {
                        failed = true;
                    }
                };

                LoadScenes();
                int frame = 0;
                for (; frame < MaxFrames && !failed; frame++)
                {
                    EngineHost.Step(FrameSeconds);
                    if (Sh.Main.Instance.SceneController != null && Sh.Main.Instance.SceneController.IsGameInitComplete)
                    {
                        break;
                    }
                }
                EngineHost.Quit();
                PrintGameLog();
                bool complete = Sh.Main.Instance.SceneController != null && Sh.Main.Instance.SceneController.IsGameInitComplete;
                Console.WriteLine(complete ? "Game init complete after " + frame + " frames" : "Boot did not complete (" + (failed ? "a step failed" : "timeout") + ")");
                return complete ? 0 : 1;
            }
        }

        /// <summary>
        /// The engine's scenes: the first one holds Main's object (its audio system with the
        /// sound sources count the scene sets), the "Location" scene holds the Game behaviour.
        /// </summary>
        public static void LoadScenes()
        {
            SceneManager.sceneLoaded += (scene, mode) =>
            {
                if (scene.name == "Location")
                {
                    new GameObject("Game").AddComponent<Game>();
                }
            };
            var main = new GameObject("Main");
            main.SetActive(false);
            var audio = main.AddComponent<Sh.Audio.AudioSystem>();
            typeof(Sh.Audio.AudioSystem).GetField("_soundSourcesCount", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(audio, 8);
            main.AddComponent<Sh.Main>();
            main.SetActive(true);
        }

        private static void PrintGameLog()
        {
            string folder = Path.Combine(Application.persistentDataPath, "Logs");
            if (!Directory.Exists(folder))
            {
                return;
            }
            FileInfo newest = new DirectoryInfo(folder).GetFiles().OrderByDescending(file => file.LastWriteTimeUtc).FirstOrDefault();
            if (newest != null)
            {
                Console.WriteLine(File.ReadAllText(newest.FullName));
            }
        }
    }
}

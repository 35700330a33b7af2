using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using GameServer;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The game booted once from the start, as the start command boots it, against the game server
    /// stand-in: the engine holds one game a process, so the job tests share it (collection
    /// "Game", run one after another) and each leaves it on the castle's main screen.
    /// The server listens on GAME_SERVER_PORT, else 8085.
    /// </summary>
    public class BootedGame : IDisposable
    {
        public const string Name = "Game";
        public const float FrameSeconds = 1f / 30f;

        public readonly GameServerStandIn Server;

        /// <summary>
        /// The game's exceptions since the booted game's start, with their stacks.
        /// </summary>
        public static readonly List<string> Exceptions = new List<string>();

        static BootedGame()
        {
            Application.logMessageReceived += (message, stack, type) =>
            {
                if (type == LogType.Exception)
                {
                    lock (Exceptions)
                    {
                        Exceptions.Add(message + " " + stack);
                    }
                }
            };
        }

        public BootedGame()
        {
            Server = new GameServerStandIn(GameServer.Program.DefaultPort(), Path.Combine(Path.GetTempPath(), "game-boot-resources"));
            Server.Start();
            PlayerPrefs.SetString("GameUrls.LastServerUrlKey", Server.Url);
            Start.Program.WriteBuiltinManifest();
            Start.Program.LoadScenes();
            StepUntil(() => Sh.Main.Instance.SceneController.IsGameInitComplete, 30 * 60);
        }

        /// <summary>
        /// Frames at the engine's pace (the server's answers arrive in real time) until the
        /// condition holds or the frames run out; whether it holds.
        /// </summary>
        public bool StepUntil(Func<bool> condition, int maxFrames)
        {
            for (int frame = 0; frame < maxFrames && !condition(); frame++)
            {
                EngineHost.Step(FrameSeconds);
                System.Threading.Thread.Sleep(10);
            }
            return condition();
        }

        public void Step(int frames)
        {
            StepUntil(() => false, frames);
        }

        /// <summary>
        /// The player taps the location at a world point: the location's touch handler gets the click.
        /// </summary>
        public void Tap(Vector3 world)
        {
            Vector3 screen = Sh.Game.Instance.MainCamera.WorldToScreenPoint(world);
            Sh.Game.Instance.TouchHandler.OnPointerClick(new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current) { position = screen });
            Step(5);
        }

        /// <summary>
        /// Back to the castle's main screen: the dialogs closed, the location's default state,
        /// then that many frames.
        /// </summary>
        public void BackToCastle(int frames = 5)
        {
            Sh.Main.Instance.GuiManager.CloseActiveDialogs();
            Sh.Game.Instance.Location.StateManager.SetState(Sh.LocationState.MainStateDefault.Instance);
            Step(frames);
        }

        /// <summary>
        /// The topmost active dialog of the type, or null.
        /// </summary>
        public static T Dialog<T>() where T : class
        {
            T found = null;
            Sh.Main.Instance.GuiManager.TryPerformActionOnActiveDialog<T>(dialog => found = dialog);
            return found;
        }

        /// <summary>
        /// A private field of the target, declared by the target's own type.
        /// </summary>
        public static T Field<T>(object target, string name)
        {
            return (T) target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>
        /// The texts of the messages on screen.
        /// </summary>
        public static List<string> Messages()
        {
            return UnityEngine.Object.FindObjectsOfType(typeof(UI.Helpers.TextSetter), true).Cast<UI.Helpers.TextSetter>()
                .Select(setter => setter.GetComponentInChildren<UnityEngine.UI.Text>(true).text).ToList();
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    [CollectionDefinition(BootedGame.Name)]
    public class BootedGameCollection : ICollectionFixture<BootedGame>
    {
    }
}

using System.IO;
using GameServer;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Runs the reload-game chain of Main, as the start command does, against the game server
    /// stand-in until the game reports init complete.
    /// </summary>
    public class BootTests
    {
        [Fact]
        public void BootReachesGameInitComplete()
        {
            int port = 18085;
            using (var server = new GameServerStandIn(port, Path.Combine(Path.GetTempPath(), "game-boot-resources")))
            {
                server.Start();
                PlayerPrefs.SetString("GameUrls.LastServerUrlKey", server.Url);
                Start.Program.WriteBuiltinManifest();
                Start.Program.LoadScenes();
                // Frames at the engine's pace: the server's answers arrive in real time.
                for (int frame = 0; frame < 30 * 60 && !Sh.Main.Instance.SceneController.IsGameInitComplete; frame++)
                {
                    EngineHost.Step(1f / 30f);
                    System.Threading.Thread.Sleep(33);
                }
                Assert.True(Sh.Main.Instance.SceneController.IsGameInitComplete, string.Join("\n", server.Log));
            }
        }
    }
}

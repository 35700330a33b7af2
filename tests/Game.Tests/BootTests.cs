using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Runs the reload-game chain of Main, as the start command does, against the game server
    /// stand-in until the game reports init complete.
    /// </summary>
    [Collection(BootedGame.Name)]
    public class BootTests
    {
        private readonly BootedGame _game;

        public BootTests(BootedGame game)
        {
            _game = game;
        }

        [Fact]
        public void BootReachesGameInitComplete()
        {
            Assert.True(Sh.Main.Instance.SceneController.IsGameInitComplete, string.Join("\n", _game.Server.Log));
        }
    }
}

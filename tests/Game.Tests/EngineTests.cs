using System.Linq;
using Sh.UnityUI;
using Sh.UI;
using Sh.UnityUI.Portal;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The engine rules that the screens rest on, through the game's own dialogs in the booted
    /// game: what a placeholder prefab holds, and an animation's end event reaching its behaviour.
    /// </summary>
    [Collection(BootedGame.Name)]
    public class EngineTests
    {
        private readonly BootedGame _game;

        public EngineTests(BootedGame game)
        {
            _game = game;
        }

        [Fact]
        public void DialogPrefabHoldsOnePageOfEachKindWithItsCarousel()
        {
            var dialog = Sh.Main.Instance.GuiManager.ShowDialog<RatingAndFriendsDialog>();
            _game.Step(3);
            try
            {
                var pages = BootedGame.Field<AbstractRatingPage[]>(dialog, "_pages");
                Assert.Equal(new[] { "ClansRatingPage", "PlayerTopRatingPage", "FriendsPage" }, pages.Select(page => page.GetType().Name));
                Assert.Equal(new[] { RatingAndFriendsDialog.PageType.ClansRating, RatingAndFriendsDialog.PageType.Rating, RatingAndFriendsDialog.PageType.Friends },
                    pages.Select(page => page.PageType));
                // The carousel's abstract scroll rect is a concrete one, with its content.
                var friends = (FriendsPage) pages.Single(page => page.PageType == RatingAndFriendsDialog.PageType.Friends);
                CarouselScrollRect scroll = BootedGame.Field<FriendsCarousel>(friends, "_friendsCarousel").GetCarouselScrollRect();
                Assert.NotNull(scroll);
                Assert.NotNull(scroll.content);
            }
            finally
            {
                Sh.Main.Instance.GuiManager.CloseActiveDialogs();
                _game.Step(3);
            }
        }

        [Fact]
        public void PortalPageSwitchesWhenItsCloseAndOpenClipsEnd()
        {
            var dialog = Sh.Main.Instance.GuiManager.ShowDialog<PortalDialog>();
            _game.Step(3);
            try
            {
                Assert.IsType<PortalDialogContentPageMain>(BootedGame.Field<BasePortalDialogContent>(dialog, "_currentContent"));
                dialog.OnShopClicked();
                _game.Step(3);
                Assert.IsType<PortalDialogContentPageShop>(BootedGame.Field<BasePortalDialogContent>(dialog, "_currentContent"));
                Assert.Null(BootedGame.Field<BasePortalDialogContent>(dialog, "_nextContent"));
            }
            finally
            {
                Sh.Main.Instance.GuiManager.CloseActiveDialogs();
                _game.Step(3);
            }
        }

        [Fact]
        public void DialogHiddenWithItsCloseClipLeavesTheDialogs()
        {
            SimpleDialog dialog = GuiFactory.ShowMessage("", "", "");
            dialog.Hide(false);
            Assert.True(dialog.AnimInProgress());
            Assert.True(Sh.Main.Instance.GuiManager.HasDialog<SimpleDialog>());
            _game.Step(3);
            Assert.False(Sh.Main.Instance.GuiManager.HasDialog<SimpleDialog>());
        }
    }
}

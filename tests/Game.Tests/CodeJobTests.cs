using System.Collections.Generic;
using System.Linq;
using GameServer;
using Scripts.UnityUI.Dialogs.RateMe;
using Sh;
using Sh.ServerInteraction;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Screens;
using Sh.UnityUI.Screens.Components;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// What the game's own code does on the jobs' paths where the jobs' tests do not look: the
    /// captcha that the server asks with a battle's result, shown as the player comes back, the
    /// auto-clicker's card in the shop, the trophy pedestals that a trophy state opens and a new
    /// trophy claimed before them.
    /// </summary>
    [Collection(BootedGame.Name)]
    public class CodeJobTests
    {
        private const int BattleFrames = 30 * 120;
        private readonly BootedGame _game;

        public CodeJobTests(BootedGame game)
        {
            _game = game;
        }

        /// <summary>
        /// The point that a player can fight again attacked (the warnings answered yes as they
        /// come) and the battle played to its end screen, "back" pressed: the castle again (a won
        /// battle's rate-me later).
        /// </summary>
        private void FightFarmPoint()
        {
            _game.BackToCastle();
            _game.PressAttack(BootedGame.FarmPoint());
            _game.AnswerWarningsYes();
            Assert.True(_game.StepUntil(() => Main.Instance.BattleState.IsInBattle(), 300), "the battle begins");
            Assert.True(_game.StepUntil(() => Main.Instance.ScreenManager.IsCurrentScreen<BattleEndScreen>(), BattleFrames), "the battle ends on its end screen");
            _game.Step(5);
            Main.Instance.ScreenManager.GetScreen<BattleEndScreen>().BackClicked();
            Assert.True(_game.StepUntil(() => !Main.Instance.BattleState.IsInBattle() && Main.Instance.SceneController.IsGameInitComplete
                && Sh.Game.IsOurNormalLocation(), BattleFrames), "back in the castle");
            if (_game.StepUntil(() => BootedGame.Dialog<RateMeDialog>() != null || BootedGame.CaptchaRequired(), 30) && !BootedGame.CaptchaRequired())
            {
                BootedGame.Dialog<RateMeDialog>().OnDelayClicked();
            }
        }

        [Fact]
        public void Captcha_AskedWithABattlesResult_ShownBackInTheCastle()
        {
            // PvE battles one after another, as a player can fight them, until the server asks a
            // captcha with a battle's result (one asked before is answered at the first attack).
            int battles = 0;
            do
            {
                FightFarmPoint();
            }
            while (!BootedGame.CaptchaRequired() && ++battles < GameResources.CaptchaBattles);
            Assert.True(BootedGame.CaptchaRequired(), "the server asks a captcha");
            // Back in the castle, before any attack, the captcha is on screen.
            Assert.True(_game.StepUntil(() => BootedGame.Dialog<CaptchaDialog>() != null, 100), "the captcha shows in the castle");

            // Answered with the swords, it is over.
            _game.AnswerCaptcha(BootedGame.Dialog<CaptchaDialog>(), true);
            Assert.True(_game.StepUntil(() => BootedGame.Dialog<CaptchaDialog>() == null && !BootedGame.CaptchaRequired(), 300), "the captcha is answered");
        }

        [Fact]
        public void Trophies_AStateThatNamesNoPedestal_OpensThePedestalsWithoutRestrictions()
        {
            // The settings' pedestals 1 and 2 have no restrictions; the others are bought.
            var manager = new Sh.Trophy.TrophyManager();
            manager.Init(new TrophiesInfo(new List<TrophyEntry>(), new List<PedestalEntry>()));
            Assert.True(manager.Pedestals[1].IsOpen && manager.Pedestals[2].IsOpen, "the pedestals without restrictions open");
            Assert.False(manager.Pedestals[GameResources.CheapPedestalId].IsOpen, "a pedestal for sale stays locked");
        }

        [Fact]
        public void Trophies_ANewTrophyBeforeAnyPedestalIsRead_IsClaimed()
        {
            // A trophy change comes before any trophy state: the pedestals are not built yet.
            var manager = new Sh.Trophy.TrophyManager();
            manager.AddChanges(new List<TrophyEntry> { new TrophyEntry(GameResources.FirstTrophyId, 1, null, null, false) }.AsReadOnly());
            manager.ResetNewTrophies();
            Assert.False(manager.HasNewTrophies());
        }
    
        [Fact]
        public void AutoClicker_ItsShopCardShowsItAndOpensItsContracts()
        {
            _game.BackToCastle();
            Sh.Game.Instance.GetMainScreen().GetContextButton(ButtonType.Shop).Value.button.OnPointerClick(null);
            _game.Step(10);
            var shop = BootedGame.Dialog<ShopDialog>();
            AutoClickerGoodEntity good = ShopManager.GetShop<NormalShop>().GetAllVisibleGoods().OfType<AutoClickerGoodEntity>().Single();
            // The shop's cards swiped to the auto-clicker's: a misc card that shows its name.
            shop.ScrollTo(good);
            _game.Step(10);
            ShopGoodCommon card = shop.GetComponentsInChildren<ShopGoodCommon>(true).First(shown => shown.Data != null && ReferenceEquals(shown.Data.ShopGood, good));
            Assert.Equal(good.GetLocalizedName(), card.GetComponentInChildren<ShopGoodContentMisc>(true).GetLocalizedName());
            // Its tap: the contracts to choose from.
            card.OnSlotClicked();
            _game.Step(5);
            Assert.NotNull(BootedGame.Dialog<AutoClickerPurchaseInfoDialog>());
            _game.BackToCastle();
        }
    }
}

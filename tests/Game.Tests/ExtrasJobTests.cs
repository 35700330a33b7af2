using System.Collections.Generic;
using System.Linq;
using GameServer;
using Scripts.UnityUI.Dialogs.RateMe;
using Sh;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Screens;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The extras jobs on the booted game: the auto-clicker bought in the shop, a lost battle's
    /// losses recovered by a rewarded video, and the captcha, as the player's buttons run them.
    /// </summary>
    [Collection(BootedGame.Name)]
    public class ExtrasJobTests
    {
        private const int BattleFrames = 30 * 120;
        private readonly BootedGame _game;

        public ExtrasJobTests(BootedGame game)
        {
            _game = game;
        }

        private static BattleEndScreen EndScreen()
        {
            return Main.Instance.ScreenManager.IsCurrentScreen<BattleEndScreen>() ? Main.Instance.ScreenManager.GetScreen<BattleEndScreen>() : null;
        }

        private static int Food()
        {
            return Sh.Game.Instance.Location.OurResources.Current[ResourceType.FOOD];
        }

        /// <summary>
        /// The player taps a PvE point and presses attack (a squad short of the barracks' places is
        /// warned of: yes); whether a battle began.
        /// </summary>
        private bool Attack(int pointId, bool answerCaptcha = true)
        {
            _game.BackToCastle();
            _game.PressAttack(pointId, answerCaptcha);
            _game.AnswerWarningsYes();
            return _game.StepUntil(() => Main.Instance.BattleState.IsInBattle() || BootedGame.Dialog<CaptchaDialog>() != null, 300) && Main.Instance.BattleState.IsInBattle();
        }

        /// <summary>
        /// The battle begun played to its end screen; there the player does what is asked, else
        /// presses "back"; then the castle (a won battle's rate-me later).
        /// </summary>
        private void PlayToTheEnd(System.Action<BattleEndScreen> atEnd = null)
        {
            Assert.True(_game.StepUntil(() => EndScreen() != null, BattleFrames), "the battle ends on its end screen");
            _game.Step(5);
            if (atEnd != null)
            {
                atEnd(EndScreen());
            }
            if (EndScreen() != null)
            {
                EndScreen().BackClicked();
            }
            Assert.True(_game.StepUntil(() => !Main.Instance.BattleState.IsInBattle() && Main.Instance.SceneController.IsGameInitComplete
                && Sh.Game.IsOurNormalLocation(), BattleFrames), "back in the castle");
            if (_game.StepUntil(() => BootedGame.Dialog<RateMeDialog>() != null, 30))
            {
                BootedGame.Dialog<RateMeDialog>().OnDelayClicked();
            }
            _game.Step(10);
        }

        /// <summary>
        /// The auto-clicker's card tapped (its click is the good's TryPurchase) and a contract's
        /// button pressed in the purchase dialog.
        /// </summary>
        private void BuyContract(AutoClickerGoodEntity good, int contract)
        {
            _game.BackToCastle();
            good.TryPurchase();
            _game.Step(5);
            BootedGame.Dialog<AutoClickerPurchaseInfoDialog>().OnContractClick(contract);
            _game.Step(15);
        }

        [Fact]
        public void TheAutoClickerIsBoughtKeptAcrossABattleAndLeavesWhenItsContractIsOver()
        {
            AutoClickerGoodEntity good = ShopManager.GetShop<NormalShop>().GetAllVisibleGoods().OfType<AutoClickerGoodEntity>().Single();
            int id = good.GetAutoClickerData().Id;
            int gold = Sh.Game.Instance.Location.OurResources.Current[ResourceType.GOLD];
            BuyContract(good, 0);
            var clicker = Sh.Game.Instance.Location.AutoClickers.GetExistsAutoClicker(id);
            Assert.NotNull(clicker);
            Assert.Equal(gold - good.GetFirstPurchaseDescription().GetPrice()[ResourceType.GOLD], Sh.Game.Instance.Location.OurResources.Current[ResourceType.GOLD]);
            int left = clicker.Contract.GetSecondsLeft();
            BuyContract(good, 1);
            Assert.True(clicker.Contract.GetSecondsLeft() > left + good.GetSecondPurchaseDescription().GetWorkingSeconds() - 5, "the second contract renews the first");

            // A contract the castle cannot pay: the game's dialog, nothing taken.
            gold = Sh.Game.Instance.Location.OurResources.Current[ResourceType.GOLD];
            BuyContract(good, 2);
            Assert.NotNull(BootedGame.Dialog<BuyForResourceDialog>());
            Assert.Equal(gold, Sh.Game.Instance.Location.OurResources.Current[ResourceType.GOLD]);

            // Working, it collects the production room's gold with no tap of the player.
            _game.BackToCastle();
            Assert.True(_game.StepUntil(() => Sh.Game.Instance.Location.OurResources.Current[ResourceType.GOLD] > gold, 30 * 60), "the auto-clicker collects");

            // The castle the server sends after a battle holds the contract.
            Assert.True(Attack(GameResources.StrongPointId));
            PlayToTheEnd();
            clicker = Sh.Game.Instance.Location.AutoClickers.GetExistsAutoClicker(id);
            Assert.True(clicker != null && clicker.Contract.IsActive(), "the auto-clicker is back with the castle");

            // Its contract over and its time at the gate passed, it leaves.
            Assert.True(_game.StepUntil(() => Sh.Game.Instance.Location.AutoClickers.GetExistsAutoClicker(id) == null, 30 * 300), "the auto-clicker leaves");
        }

        [Fact]
        public void ALostBattlesLossesComeBackForARewardedVideo()
        {
            var lost = Sh.Game.Instance.Location.Rooms.GetRoomByType(Room.Types.Type.BARRACKS).GetWorkers().Select(unit => unit.Id).ToList();
            int food = Food();
            var recovery = Main.Instance.Session.LossRecovery;
            Assert.True(Attack(GameResources.StrongPointId));
            bool refused = false;
            PlayToTheEnd(screen =>
            {
                var content = BootedGame.Field<UnityEngine.RectTransform>(screen, "_battleEndLossRecoveryContentHolder").GetComponentsInChildren<BattleEndLossRecoveryContent>(true).Last();
                var restore = BootedGame.Field<Button>(content, "_performRestoreButton");
                // The video plays; pressed again while its reward is awaited, the offer is refused.
                restore.onClick.Invoke();
                Assert.True(recovery.IsWaitingForReward());
                restore.onClick.Invoke();
                refused = _game.StepUntil(() => BootedGame.Messages().Contains("LID.LossRecovery.LockedByWatchingAds"), 300);
            });
            Assert.True(refused, "the offer pressed while the reward is awaited is refused");

            // The server's notification: the units' health and the march's food come back.
            Assert.True(_game.StepUntil(() => !recovery.IsWaitingForReward() && BootedGame.Dialog<LossRecoveryNotificationDialog>() != null, BattleFrames), "the recovery comes");
            BootedGame.Dialog<LossRecoveryNotificationDialog>().Hide(false);
            var units = Sh.Game.Instance.Location.Units.Where(unit => lost.Contains(unit.Id)).ToList();
            Assert.Equal(lost.Count, units.Count);
            Assert.All(units, unit => Assert.True(unit.GetStats().GetCurrent(UnitStat.HEALTH) >= unit.GetStats().GetBaseWithModifiers(UnitStat.HEALTH)));
            Assert.True(Food() >= food);
        }

        [Fact]
        public void TheCaptchaOfAFarmerIsAnsweredBeforeTheNextAttack()
        {
            // PvE battles one after another, as a player can fight them (the weak point until it
            // is passed, then the strong one): with a battle's result the server asks a captcha.
            for (int battle = 0; battle < GameResources.CaptchaBattles && !BootedGame.CaptchaRequired(); battle++)
            {
                Assert.True(Attack(BootedGame.FarmPoint()));
                PlayToTheEnd();
            }
            Assert.True(BootedGame.CaptchaRequired(), "the server asks a captcha");
            // The next attack shows it instead of the battle.
            Assert.False(Attack(BootedGame.FarmPoint(), false));
            CaptchaDialog dialog = BootedGame.Dialog<CaptchaDialog>();
            Assert.NotNull(dialog);
            var captcha = Main.Instance.Session.Captcha;

            // OK with nothing picked: the game asks for a pick.
            _game.StepUntil(() => !captcha.NeedWaitBetweenCheck, 30 * 30);
            dialog.ConfirmClick();
            Assert.True(_game.StepUntil(() => BootedGame.Messages().Contains("LID.Captcha.SelectSlotMessage"), 300));
            // The wrong items: refused, a new captcha.
            _game.AnswerCaptcha(dialog, false);
            Assert.True(_game.StepUntil(() => BootedGame.Messages().Contains("LID.Captcha.Incorrectly"), 300));
            Assert.Same(dialog, BootedGame.Dialog<CaptchaDialog>());
            // The swords: accepted, and the attacks go on.
            _game.AnswerCaptcha(dialog, true);
            Assert.True(_game.StepUntil(() => BootedGame.Dialog<CaptchaDialog>() == null, 300));
            Assert.True(Attack(BootedGame.FarmPoint()));
            PlayToTheEnd();
        }
    }
}

/*
 * Carries the data a reward dialog needs to tell which kind of reward it shows: a lottery prize, a
 * commander path node, a festival global progress reward, or none. Each static factory fills only
 * its own group of fields, and each Is check reports the kind by testing whether that group's key
 * field is non-null. For festival rewards, DecorateGlobalProgressReward builds the progress bottom
 * panel and places it inside the given dialog.
 */
using static Sh.CommanderPath.CommanderPathController;
using Sh.CommanderPath;
using Sh.Festivals.GlobalProgress;
using Sh.Lottery;
using Sh.UnityUI;

namespace Sh.Rewards {
    public class ShowRewardDialogContext {
        
        /// <summary>
        /// Every CreateDefault call returns this one shared instance; all its fields are null, so
        /// every Is check on it returns false.
        /// </summary>
        private static readonly ShowRewardDialogContext DefaultContext = new ShowRewardDialogContext();

        private IFestivalGlobalProgressManager _globalProgressManager;
        private IFestivalGlobalProgressReward _globalProgressReward;
        private ILotteryPrizeApplier _prizeApplier;
        public ILotteryPrizeApplier PrizeApplier => _prizeApplier;

        /// <summary>
        /// A lottery context is recognised by its prize alone; CreateForLottery sets LotteryId,
        /// LotteryReward and PrizeApplier alongside it.
        /// </summary>
        public bool IsLottery => LotteryPrize != null;
        public int LotteryId { get; private set; }
        public Settings.Reward LotteryReward { get; private set; }
        public ILotteryPrize LotteryPrize { get; private set; }

        public bool IsCommanderPathReward => CommanderPathNode != null;
        public CommanderPathController.CommanderPathNodeWrapper CommanderPathNode { get; private set; }

        public static ShowRewardDialogContext CreateDefault() {
            return DefaultContext;
        }

        public static ShowRewardDialogContext CreateForLottery(ILotteryPrize prize, int lotteryId, Settings.Reward reward, ILotteryPrizeApplier prizeApplier) {
            return new ShowRewardDialogContext {LotteryPrize = prize, LotteryId = lotteryId, LotteryReward = reward, _prizeApplier = prizeApplier};
        }

        public static ShowRewardDialogContext CreateForCommanderPath(CommanderPathController.CommanderPathNodeWrapper node) {
            return new ShowRewardDialogContext {CommanderPathNode = node};
        }

        public static ShowRewardDialogContext CreateForFestivalProgressReward(IFestivalGlobalProgressManager manager, IFestivalGlobalProgressReward reward) {
            return new ShowRewardDialogContext {
                _globalProgressManager = manager,
                _globalProgressReward = reward,
            };
        }

        public bool IsGlobalProgressReward() {
            return _globalProgressReward != null;
        }

        /// <summary>
        /// The manager and reward are set only by CreateForFestivalProgressReward; on any other
        /// context both reach Init as null. A null dialog is logged and nothing is created.
        /// </summary>
        public void DecorateGlobalProgressReward(IDialogWithBottomContent dialog) {
            if (dialog == null) {
                Utils.Log.Logger.Error("ShowRewardDialogContext.DecorateGlobalProgressReward dialog is null");
                return;
            }

            // The panel is initialised before SetCustomContent places its transform into the
            // dialog.
            var globalProgressContent = Main.Instance.GuiFactory.CreateGui<FestivalGlobalProgressDialogBottomContent>();
            globalProgressContent.Init(_globalProgressManager, _globalProgressReward, dialog);
            dialog.SetCustomContent(globalProgressContent.transform);
        }

    }
}

/*
 * Supplies UI behaviour for auto-clicker rewards. The instance TryShowInfoDialog unpacks the
 * AutoClickerReward extension, resolves its settings through DataHelper.AutoClicker, and hands
 * them with WorkingSeconds to the static overload, which can also be called with settings
 * directly. That overload opens the info dialog first, then initializes it and adds lottery or
 * commander-path content on top. The name, chest entry, slot builder and localization parameter
 * are all built from the same extension.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.GuiSystem;
using Sh.UI.Helpers;
using Sh.Utils.Log;

namespace Sh.Rewards.Helpers
{
    public class AutoClickerRewardHelper : IRewardHelper
    {
        public UnityUI.BaseDialog TryShowInfoDialog(Reward reward, ShowRewardDialogContext context)
        {
            var autoClickerReward = reward.GetExtension<AutoClickerReward>(AutoClickerReward.Ext);
            var autoClickerSettings = DataHelper.AutoClicker.Get(autoClickerReward.AutoClickerId);
            return TryShowInfoDialog(autoClickerSettings, autoClickerReward.WorkingSeconds, context);
        }

        /// <summary>
        /// Init runs on the instance that ShowDialog returns, so it must come after it. The two
        /// decoration checks are independent, so a context with both flags set gets both contents.
        /// </summary>
        public static BaseDialog TryShowInfoDialog(AutoClicker data, int workingSeconds, ShowRewardDialogContext context)
        {
            var dialog = Main.Instance.GuiManager.ShowDialog<AutoClickerInfoDialog>();
            dialog.Init(data, workingSeconds);

            if (context.IsLottery)
                Lottery.LotteryPrizeApplyContent.Decorate(dialog, context);
            if (context.IsCommanderPathReward)
                Sh.UnityUI.CommanderPathItemPurchaseContent.Decorate(dialog, context.CommanderPathNode);
            return dialog;
        }

        public string GetName(Reward reward, bool full)
        {
            var autoClickerReward = reward.GetExtension<AutoClickerReward>(AutoClickerReward.Ext);
            var autoClickerSettings = DataHelper.AutoClicker.Get(autoClickerReward.AutoClickerId);
            // The name comes from the settings' NameLid, not from the reward itself; the full flag
            // is ignored.
            return Localization.Get(autoClickerSettings.NameLid);
        }

        public bool ContainsResources(Reward reward, ResourceType resourceType, bool parseChests)
        {
            return false;
        }

        public void AddChestRewardsToList(Reward reward, IList<BaseChestReward> outList)
        {
            outList.Add(new AutoClickerChestReward(reward));
        }

        public int GetClanResourceRewardsOrder(Reward reward)
        {
            Logger.ErrorFormat("ClanResourceRewardElement.CalculateRarity unexpected reward type {0}", reward.Type);
            return 20000;
        }

        public bool ShouldBeRenderedInBigAdminMessage()
        {
            return false;
        }

        public SpriteWithScale GetSmallIcon(Reward reward)
        {
            Logger.Error("RewardHelper.GetSprite not implemented");
            return SpriteWithScale.Empty();
        }

        public List<IRewardSlotBuilder> CreateSlotBuilders(Reward reward)
        {
            return new List<IRewardSlotBuilder> { new AutoClickerRewardBuilder(reward) };
        }

        public string GetOptionalLocalizationParameter(Reward reward)
        {
            var rewardExt = reward.GetExtension<AutoClickerReward>(AutoClickerReward.Ext);
            // Converts WorkingSeconds to a day count with DateUtils.GetDaysFromSeconds and returns
            // it as text for use as a localized string's parameter.
            return DateUtils.GetDaysFromSeconds(rewardExt.WorkingSeconds).ToString();
        }
    }
}

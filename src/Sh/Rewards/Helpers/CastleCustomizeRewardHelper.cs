/*
 * Chooses and decorates the info dialog for castle customization rewards, and names them by their
 * item's category. Lottery prizes take their own branch. A prize with a unique customize view
 * opens UniqueCustomizeDialog, initialized from the context; any other prize gets the standard
 * CustomizeCastleInfoDialog with lottery apply content. Outside the lottery the standard dialog is
 * returned, with commander-path purchase content when the context asks for it. The remaining
 * queries return fixed values.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Inventory;
using Sh.UI.Helpers;
using Sh.Utils.Log;
using Sh.Lottery;

namespace Sh.Rewards.Helpers
{
    public class CastleCustomizeRewardHelper : IRewardHelper
    {
        public UnityUI.BaseDialog TryShowInfoDialog(Reward reward, ShowRewardDialogContext context)
        {
            if (context.IsLottery)
            {
                // Both lottery paths return before the commander-path check, so a lottery context
                // never receives commander-path content here.
                if (context.LotteryPrize.GetUniqueCustomizeView() != null)
                {
                    var d = Main.Instance.GuiManager.ShowDialog<UniqueCustomizeDialog>();
                    d.InitForLotteryReward(context);
                    return d;
                }
                var dialog = Main.Instance.GuiManager.ShowDialog<CustomizeCastleInfoDialog>();
                LotteryPrizeApplyContent.Decorate(dialog, context);
                return dialog;
            }
            var infoDialog = Main.Instance.GuiManager.ShowDialog<CustomizeCastleInfoDialog>();
            if (context.IsCommanderPathReward)
                CommanderPathItemPurchaseContent.Decorate(infoDialog, context.CommanderPathNode);
            return infoDialog;
        }

        public string GetName(Reward reward, bool full)
        {
            var customizeReward = reward.GetExtension<CastleCustomizeReward>(CastleCustomizeReward.Ext);
            // The displayed name is the category's NameLid from DataHelper.CastleCustomize, not a
            // name for the specific item. It needs the extension and its Item to be present.
            return Localization.Get(DataHelper.CastleCustomize.GetCategory(customizeReward.Item.CategoryType).NameLid);
        }

        public bool ContainsResources(Reward reward, ResourceType resourceType, bool parseChests)
        {
            return false;
        }

        public void AddChestRewardsToList(Reward reward, IList<BaseChestReward> outList)
        {
            outList.Add(new CastleCustomizationChestReward());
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
            return new List<IRewardSlotBuilder> { new CastleCustomizeRewardBuilder(reward) };
        }

        public string GetOptionalLocalizationParameter(Reward reward)
        {
            return string.Empty;
        }
    }
}

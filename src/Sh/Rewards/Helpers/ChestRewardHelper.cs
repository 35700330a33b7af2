/*
 * Provides chest reward UI data from the chest definition that DataHelper.Chests returns for the
 * extension's ChestId: name, rarity-based clan order, small icon and resource lookup. The info
 * dialog has two paths. A lottery prize shows the chest already held in the location's storage,
 * while other rewards show the chest definition plus any commander-path or global-progress
 * decoration. A chest adds nothing to a chest reward list.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Inventory;
using Sh.UI.Helpers;
using Sh.Lottery;

namespace Sh.Rewards.Helpers
{
    public class ChestRewardHelper : IRewardHelper
    {
        public UnityUI.BaseDialog TryShowInfoDialog(Reward reward, ShowRewardDialogContext context)
        {
            var dialog = Main.Instance.GuiManager.ShowDialog<ChestContentInfoDialog>();

            if (context.IsLottery)
            {
                // The chest id is read from context.LotteryReward rather than from the reward
                // argument. First throws InvalidOperationException when storage holds no chest
                // with that id, so the won chest must already be stored before this runs.
                var chestId = context.LotteryReward.GetExtension<ChestReward>(ChestReward.Ext).ChestId;
                var storedChest = Game.Instance.Location.Storage.Chests.First(item => item.Chest.Id == chestId);
                dialog.InitStoredChest(storedChest, new InventoryItemIndex((int)storedChest.Index));
            }
            else
            {
                dialog.InitChestInfo(GetChest(reward));
                if (context.IsCommanderPathReward)
                    Sh.UnityUI.CommanderPathItemPurchaseContent.Decorate(dialog, context.CommanderPathNode);
                // The commander-path and global-progress decorations are separate checks, so both
                // apply when both hold.
                if (context.IsGlobalProgressReward())
                    context.DecorateGlobalProgressReward(dialog);
            }

            return dialog;
        }

        public string GetName(Reward reward, bool full)
        {
            return Localization.Get(GetChest(reward).Name);
        }

        public bool ContainsResources(Reward reward, ResourceType resourceType, bool parseChests)
        {
            var rewardExt = reward.GetExtension<ChestReward>(ChestReward.Ext);
            // Returns true only when the caller asks to look inside chests and the extension
            // exists; the actual content check is delegated to ChestContentInfoDialogLogic.
            return parseChests && rewardExt != null &&
                   ChestContentInfoDialogLogic.ChestContainsResourceType(rewardExt.ChestId, resourceType);
        }

        /// <summary>
        /// Leaves the list unchanged for chest rewards.
        /// </summary>
        public void AddChestRewardsToList(Reward reward, IList<BaseChestReward> outList)
        {
        }

        private Chest GetChest(Reward reward)
        {
            var rewardExt = reward.GetExtension<ChestReward>(ChestReward.Ext);
            return DataHelper.Chests.GetChest(rewardExt.ChestId);
        }

        public int GetClanResourceRewardsOrder(Reward reward)
        {
            // The order is derived only from the chest's Rarity, through
            // ClanResourceRewardsOrder.ForChest.
            return ClanResourceRewardsOrder.ForChest(GetChest(reward).Rarity);
        }

        public bool ShouldBeRenderedInBigAdminMessage()
        {
            return false;
        }

        public SpriteWithScale GetSmallIcon(Reward reward)
        {
            // Uses the chest's own small icon at a custom 0.8 scale instead of the default.
            return SpriteWithScale.ForCustomScale(DataHelper.Chests.GetChest(reward.GetExtension<ChestReward>(ChestReward.Ext).ChestId).GetSmallIcon(), 0.8f);
        }

        public List<IRewardSlotBuilder> CreateSlotBuilders(Reward reward)
        {
            return new List<IRewardSlotBuilder> { new ChestRewardBuilder(reward) };
        }

        public string GetOptionalLocalizationParameter(Reward reward)
        {
            return string.Empty;
        }
    }
}

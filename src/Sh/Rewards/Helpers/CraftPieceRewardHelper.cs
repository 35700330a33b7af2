/*
 * Supplies craft piece reward UI from the craft piece definition that DataHelper.Craft returns for
 * the extension's CraftPieceId. The info dialog receives a candidate stored item built from that
 * definition and the reward's Count, then optional lottery and commander-path decoration. The
 * chest entry comes from CraftPieceChestReward.Create. Clan ordering follows the piece's rarity
 * and, unlike the dialog and name paths, checks for a missing extension or definition.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Storage;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Dialogs;
using Sh.UI.Helpers;
using Sh.Utils.Log;
using Sh.Lottery;

namespace Sh.Rewards.Helpers
{
    public class CraftPieceRewardHelper : IRewardHelper
    {
        public UnityUI.BaseDialog TryShowInfoDialog(Reward reward, ShowRewardDialogContext context)
        {
            var craftPieceReward = reward.GetExtension<CraftPieceReward>(CraftPieceReward.Ext);
            var craftPieceData = DataHelper.Craft.GetCraftPiece(craftPieceReward.CraftPieceId);
            var dialog = Main.Instance.GuiManager.ShowDialog<CraftPieceInfoDialog>();
            // Wraps the definition and the rewarded Count into a stored-item candidate, which is
            // the form the dialog's Init takes.
            var storedCraftPiece = StoredItemFactory.CreateCraftPieceCandidate(craftPieceData, craftPieceReward.Count);
            dialog.Init(storedCraftPiece);
            // The two decorations are separate checks, so a context with both flags set gets both.
            if (context.IsLottery)
                LotteryPrizeApplyContent.Decorate(dialog, context);
            if (context.IsCommanderPathReward)
                Sh.UnityUI.CommanderPathItemPurchaseContent.Decorate(dialog, context.CommanderPathNode);
            return dialog;
        }

        public string GetName(Reward reward, bool full)
        {
            var craftPieceReward = reward.GetExtension<CraftPieceReward>(CraftPieceReward.Ext);
            var craftPieceData = DataHelper.Craft.GetCraftPiece(craftPieceReward.CraftPieceId);
            return Localization.Get(craftPieceData.Name);
        }

        public bool ContainsResources(Reward reward, ResourceType resourceType, bool parseChests)
        {
            return false;
        }

        public void AddChestRewardsToList(Reward reward, IList<BaseChestReward> outList)
        {
            outList.Add(CraftPieceChestReward.Create(reward));
        }

        public int GetClanResourceRewardsOrder(Reward reward)
        {
            var craftPieceReward = reward.GetExtension<CraftPieceReward>(CraftPieceReward.Ext);

            // Each failed lookup logs an error and falls back to 20000 instead of throwing, so a
            // reward with missing data still gets an order value.
            if (craftPieceReward == null)
            {
                Logger.Error("ClanResourceRewardElement.CalculateRarity no craft piece extension");
                return 20000;
            }
            var craftPieceData = DataHelper.Craft.GetCraftPiece(craftPieceReward.CraftPieceId);

            if (craftPieceData == null)
            {
                Logger.Error("ClanResourceRewardElement.CalculateRarity no craft piece description");
                return 20000;
            }

            // Otherwise the order comes from the piece's Rarity through
            // ClanResourceRewardsOrder.ForCraftPiece.
            return ClanResourceRewardsOrder.ForCraftPiece(craftPieceData.Rarity);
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
            return new List<IRewardSlotBuilder> { new CraftPieceRewardBuilder(reward) };
        }

        public string GetOptionalLocalizationParameter(Reward reward)
        {
            return string.Empty;
        }
    }
}

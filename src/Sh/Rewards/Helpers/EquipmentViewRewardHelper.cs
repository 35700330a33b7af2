/*
 * Implements IRewardHelper for equipment view rewards. It resolves the EquipmentView from
 * equipment data by the extension's ViewId and uses it for both the info dialog and the tier-based
 * name. Unlike the equipment helper, one dialog type serves every context, and the context only
 * adds decoration. Clan ordering is not supported for this type and logs an error.
 */
namespace Sh.Rewards.Helpers
{
	using System.Collections.Generic;
	using ServerInteraction;
	using Settings;
	using Sh.Lottery;
	using Sh.Storage;
	using Sh.UI.Helpers;
	using Sh.UnityUI;
	using Sh.UnityUI.Dialogs.ShareToChat;
	using Sh.UnityUI.GuiSystem;
	using Sh.Utils.Log;

	public class EquipmentViewRewardHelper : IRewardHelper
	{
		/// <summary>
		/// The dialog is always an EquipmentViewInfoDialog with all share-to-chat buttons. Lottery
		/// and commander path decorations are applied in two independent checks, so a context
		/// flagged as both gets both.
		/// </summary>
		public BaseDialog TryShowInfoDialog(Reward reward, ShowRewardDialogContext context)
		{
			EquipmentViewReward equipmentViewReward = reward.GetExtension<EquipmentViewReward>(EquipmentViewReward.Ext);
			EquipmentView equipmentView = DataHelper.EquipmentData.GetEquipmentView(equipmentViewReward.ViewId);
			EquipmentViewInfoDialog equipmentViewInfoDialog = Main.Instance.GuiManager.ShowDialog<EquipmentViewInfoDialog>();
			equipmentViewInfoDialog.Init(StoredItemFactory.CreateEquipmentViewCandidate(equipmentView), false, false,
				ShareToChatDialogButtons.All);
			if (context.IsLottery)
			{
				LotteryPrizeApplyContent.Decorate(equipmentViewInfoDialog, context);
			}

			if (context.IsCommanderPathReward)
			{
				CommanderPathItemPurchaseContent.Decorate(equipmentViewInfoDialog, context.CommanderPathNode);
			}

			return equipmentViewInfoDialog;
		}

		public string GetName(Reward reward, bool full)
		{
			EquipmentViewReward equipmentViewReward = reward.GetExtension<EquipmentViewReward>(EquipmentViewReward.Ext);
			EquipmentView equipmentView = DataHelper.EquipmentData.GetEquipmentView(equipmentViewReward.ViewId);
			// The name is the tier name reached through the view's TierId, not a name stored on
			// the view itself.
			return Localization.Get(DataHelper.EquipmentData.GetEquipmentTier(equipmentView.TierId).Name);
		}

		public bool ContainsResources(Reward reward, ResourceType resourceType, bool parseChests)
		{
			return false;
		}

		public void AddChestRewardsToList(Reward reward, IList<BaseChestReward> outList)
		{
			outList.Add(new EquipmentViewChestReward(reward));
		}

		public int GetClanResourceRewardsOrder(Reward reward)
		{
			// Logs the reward's Type on every call and returns 20000, the same value the other
			// helpers return when they cannot compute an order.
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
			List<IRewardSlotBuilder> result = new List<IRewardSlotBuilder>()
			{
				new EquipmentViewRewardBuilder(reward)
			};
			return result;
		}

		public string GetOptionalLocalizationParameter(Reward reward)
		{
			return string.Empty;
		}
	}
}

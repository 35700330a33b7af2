/*
 * Implements IRewardHelper for equipment rewards. It reads the EquipmentReward extension from a
 * Reward and uses it to pick and fill an info dialog, build a tier-based display name, add a chest
 * entry, create a slot builder and compute a clan ordering value from the item's rarity. The
 * ShowRewardDialogContext decides which dialog is shown: the commander path flag is checked first,
 * then lottery, and otherwise a plain short dialog is used. Several members return fixed values
 * whatever the reward holds.
 */
namespace Sh.Rewards.Helpers
{
	using System.Collections.Generic;
	using ServerInteraction;
	using Settings;
	using Sh.CommanderPath;
	using Sh.Lottery;
	using Sh.Storage;
	using Sh.UI.Helpers;
	using Sh.Utils.Log;
	using UnityUI;
	using UnityUI.Dialogs.Gemstones.ItemInfo;
	using UnityUI.GuiSystem;

	public class EquipmentRewardHelper : IRewardHelper
	{
		/// <summary>
		/// The commander path flag wins over lottery because it is tested first. Within each branch
		/// a unique item gets a UniqueItemDialog and anything else gets an ItemsInfoDialog. Each
		/// dialog is shown through the GuiManager before Init and decoration run on it.
		/// </summary>
		public BaseDialog TryShowInfoDialog(Reward reward, ShowRewardDialogContext context)
		{
			// The extension is read before branching, but only the lottery and default paths use
			// it; the commander path initialises its dialog from the node instead.
			EquipmentReward eqReward = reward.GetExtension<EquipmentReward>(EquipmentReward.Ext);
			if (context.IsCommanderPathReward)
			{
				CommanderPathController.CommanderPathNodeWrapper node = context.CommanderPathNode;
				if (node.IsUniqueItem)
				{
					UniqueItemDialog uniqueItemDialog = Main.Instance.GuiManager.ShowDialog<UniqueItemDialog>();
					uniqueItemDialog.Init(node);
					CommanderPathItemPurchaseContent.Decorate(uniqueItemDialog, node);
					return uniqueItemDialog;
				}

				ItemsInfoDialog eqInfoDialog = Main.Instance.GuiManager.ShowDialog<ItemsInfoDialog>();
				eqInfoDialog.Init(node);
				CommanderPathItemPurchaseContent.Decorate(eqInfoDialog, node);
				return eqInfoDialog;
			}

			if (context.IsLottery)
			{
				if (context.LotteryPrize.GetUniqueItemView() != null)
				{
					UniqueItemDialog uniqueItemDialog = Main.Instance.GuiManager.ShowDialog<UniqueItemDialog>();
					uniqueItemDialog.Init(reward, context.LotteryPrize.GetUniqueItemView());
					// The unique lottery dialog gets its extra content only once the prize is
					// fully given; otherwise it is returned undecorated.
					if (context.LotteryPrize.IsPrizeFullyGiven())
					{
						LotteryPrizeUniqueEquipmentItemContent.Decorate(uniqueItemDialog);
					}

					return uniqueItemDialog;
				}

				ItemsInfoDialog eqInfoDialog = Main.Instance.GuiManager.ShowDialog<ItemsInfoDialog>();
				// The dialog shows a candidate item built from the reward's equipment data, in
				// short mode.
				eqInfoDialog.Init(StoredItemFactory.CreateEquipmentCandidate(eqReward.Equipment), isShortMode: true);
				LotteryPrizeApplyContent.Decorate(eqInfoDialog, context);
				return eqInfoDialog;
			}

			ItemsInfoDialog shortEqDialog = Main.Instance.GuiManager.ShowDialog<ItemsInfoDialog>();
			shortEqDialog.Init(StoredItemFactory.CreateEquipmentCandidate(eqReward.Equipment), isShortMode: true);
			return shortEqDialog;
		}

		public string GetName(Reward reward, bool full)
		{
			EquipmentReward eqReward = reward.GetExtension<EquipmentReward>(EquipmentReward.Ext);
			// The name comes from the equipment's tier, so every item of one tier gets the same
			// localized name; the full flag is not used.
			return Localization.Get(DataHelper.EquipmentData.GetEquipmentTier(eqReward.Equipment.TierId).Name);
		}

		public bool ContainsResources(Reward reward, ResourceType resourceType, bool parseChests)
		{
			return false;
		}

		public void AddChestRewardsToList(Reward reward, IList<BaseChestReward> outList)
		{
			outList.Add(new EquipmentChestReward(reward));
		}

		/// <summary>
		/// Logs and returns 20000 when either the reward extension or the equipment data lookup is
		/// missing. Otherwise ClanResourceRewardsOrder picks the value from the item's rarity.
		/// </summary>
		public int GetClanResourceRewardsOrder(Reward reward)
		{
			EquipmentReward extension = reward.GetExtension<EquipmentReward>(EquipmentReward.Ext);
			if (extension == null)
			{
				Logger.Error("ClanResourceRewardElement.CalculateRarity no equipment extension");
				return 20000;
			}

			Equipment item = DataHelper.EquipmentData.GetEquipment(extension.Equipment.EquipmentId);
			if (item == null)
			{
				Logger.Error("ClanResourceRewardElement.CalculateRarity no equipment description");
				return 20000;
			}

			return ClanResourceRewardsOrder.ForEquipment(item.Rarity);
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
			return new List<IRewardSlotBuilder>()
			{
				new EquipmentRewardBuilder(reward)
			};
		}

		public string GetOptionalLocalizationParameter(Reward reward)
		{
			return string.Empty;
		}
	}
}

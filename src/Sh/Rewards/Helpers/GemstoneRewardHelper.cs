/*
 * Implements IRewardHelper for gemstone rewards using the GemstoneReward extension, which carries
 * a gemstone and a count. The info dialog is created from a gemstone candidate through its
 * short-info view and then decorated for lottery or commander path contexts. Both the name and the
 * clan ordering look the gemstone up by id in DataHelper.Gemstones.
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
	using Sh.UnityUI.Dialogs.Gemstones.ItemInfo;
	using Sh.Utils.Log;

	public class GemstoneRewardHelper : IRewardHelper
	{
		public BaseDialog TryShowInfoDialog(Reward reward, ShowRewardDialogContext context)
		{
			GemstoneReward gemReward = reward.GetExtension<GemstoneReward>(GemstoneReward.Ext);
			// The reward's count is passed into the candidate that the dialog displays.
			StoredGemstone gem = StoredItemFactory.CreateGemstoneCandidate(gemReward.Gemstone, gemReward.Count);

			// The dialog comes from the candidate's ShowShortInfo rather than straight from the
			// GuiManager. Decoration therefore runs on whatever dialog that call opened.
			GemItemInfoDialog gemInfoDialog = gem.ShowShortInfo();

			if (context.IsLottery)
			{
				LotteryPrizeApplyContent.Decorate(gemInfoDialog, context);
			}

			if (context.IsCommanderPathReward)
			{
				CommanderPathItemPurchaseContent.Decorate(gemInfoDialog, context.CommanderPathNode);
			}

			return gemInfoDialog;
		}

		/// <summary>
		/// When full is false, a generic gemstone header is returned without touching the reward,
		/// so the extension is read only when a specific name is asked for.
		/// </summary>
		public string GetName(Reward reward, bool full)
		{
			if (full)
			{
				GemstoneReward gemReward = reward.GetExtension<GemstoneReward>(GemstoneReward.Ext);

				return Localization.Get(DataHelper.Gemstones.GetGemstone(gemReward.Gemstone.GemstoneId).Name);
			}

			return Localization.Get("LID.GenericGemstone.Header");
		}

		public bool ContainsResources(Reward reward, ResourceType resourceType, bool parseChests)
		{
			return false;
		}

		public void AddChestRewardsToList(Reward reward, IList<BaseChestReward> outList)
		{
			outList.Add(new GemstoneChestReward(reward));
		}

		/// <summary>
		/// Follows the same guard pattern as equipment: a missing extension or an unknown gemstone
		/// id logs an error and yields 20000. Otherwise the gemstone's rarity picks the value
		/// through ClanResourceRewardsOrder.ForGemstone.
		/// </summary>
		public int GetClanResourceRewardsOrder(Reward reward)
		{
			GemstoneReward extension = reward.GetExtension<GemstoneReward>(GemstoneReward.Ext);
			if (extension == null)
			{
				Logger.Error("ClanResourceRewardElement.CalculateRarity no gemstone reward extension");
				return 20000;
			}

			Gemstone gemstone = DataHelper.Gemstones.GetGemstone(extension.Gemstone.GemstoneId);
			if (gemstone == null)
			{
				Logger.Error("ClanResourceRewardElement.CalculateRarity no gemstone");
				return 20000;
			}

			return ClanResourceRewardsOrder.ForGemstone(gemstone.Rarity);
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
				new GemstoneRewardBuilder(reward)
			};
		}

		public string GetOptionalLocalizationParameter(Reward reward)
		{
			return string.Empty;
		}
	}
}

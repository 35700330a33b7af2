/*
 * Gives the reward-helper behaviour for rewards carrying a RuneReward extension, resolving the
 * rune through DataHelper.Runes by its RuneId. The info dialog, name, chest entry and slot builder
 * work from the rune or the reward. Resource checks, clan order, icon and localization parameter
 * return fixed fallbacks.
 */
using Sh.Data;
using Sh.Lottery;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI.Helpers;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;
using System.Collections.Generic;

namespace Sh.Rewards.Helpers
{
	public class RuneRewardHelper : IRewardHelper
	{
		public BaseDialog TryShowInfoDialog(Reward reward, ShowRewardDialogContext context)
		{
			RuneReward extension = reward.GetExtension<RuneReward>(RuneReward.Ext);
			Rune rune = DataHelper.Runes.GetRune(extension.RuneId);
			RuneInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<RuneInfoDialog>();
			dialog.Init(rune);

			// The lottery and commander path decorations are independent checks, so a context with
			// both flags gets both, lottery first.
			if (context.IsLottery)
			{
				LotteryPrizeApplyContent.Decorate(dialog, context);
			}

			if (context.IsCommanderPathReward)
			{
				CommanderPathItemPurchaseContent.Decorate(dialog, context.CommanderPathNode);
			}

			return dialog;
		}

		public string GetName(Reward reward, bool full)
		{
			RuneReward extension = reward.GetExtension<RuneReward>(RuneReward.Ext);
			// The name comes from the rune's transformation group rather than from the rune
			// itself, so runes in one group share a name.
			RuneTransformationGroup group = DataHelper.Runes.GetRune(extension.RuneId).GetGroup();
			return Localization.Get(group.Name);
		}

		public bool ContainsResources(Reward reward, ResourceType resourceType, bool parseChests)
		{
			return false;
		}

		public void AddChestRewardsToList(Reward reward, IList<BaseChestReward> outList)
		{
			// The chest entry wraps the whole reward, not the looked-up rune.
			outList.Add(new RuneChestReward(reward));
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
			return new List<IRewardSlotBuilder> { new RuneRewardBuilder(reward) };
		}

		public string GetOptionalLocalizationParameter(Reward reward)
		{
			return string.Empty;
		}
	}
}

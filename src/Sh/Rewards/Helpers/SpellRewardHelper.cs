/*
 * Handles rewards with a SpellReward extension by resolving the spell through DataHelper.Spells by
 * SpellId. The info view is a tooltip shown over the active dialog instead of a dialog of its own.
 * The name comes from the spell's localization id.
 */
using Sh.Data;
using Sh.Lottery;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI.Helpers;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Dialogs.SpellFactories;
using Sh.UnityUI.GuiSystem;
using System.Collections.Generic;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Rewards.Helpers
{
	public class SpellRewardHelper : IRewardHelper
	{
		public BaseDialog TryShowInfoDialog(Reward reward, ShowRewardDialogContext context)
		{
			SpellReward spellReward = reward.GetExtension<SpellReward>(SpellReward.Ext);
			ISpellProvider spell = DataHelper.Spells.GetSpellProvider(spellReward.SpellId);

			// The tooltip is built inside the callback given to TryPerformActionOnActiveDialog and
			// is anchored on that dialog at Vector3.zero. The callback captures spell, spellReward
			// and context.
			Main.Instance.GuiManager.TryPerformActionOnActiveDialog<BaseDialog>((dialog) =>
			{
				SpellFactoryInfoTooltip tooltip = Main.Instance.GuiManager.ShowTooltip<SpellFactoryInfoTooltip>(dialog, Vector3.zero);
				// Initialised with the spell's grade and the reward's Count, after which the grade
				// and use-in-battle labels are hidden.
				tooltip.InitAsLotteryReward(spell, spell.GetGrade(), true, spellReward.Count);
				tooltip.HideGradeLabel();
				tooltip.HideUseInBattleLabel();

				// The lottery and commander path decorations are applied to the tooltip
				// independently of each other.
				if (context.IsLottery)
				{
					LotteryPrizeApplyContent.Decorate(tooltip, context);
				}

				if (context.IsCommanderPathReward)
				{
					CommanderPathItemPurchaseContent.Decorate(tooltip, context.CommanderPathNode);
				}
			});

			// Null is returned in every case, because the tooltip is never handed back to the
			// caller.
			return null;
		}

		public string GetName(Reward reward, bool full)
		{
			SpellReward spellReward = reward.GetExtension<SpellReward>(SpellReward.Ext);
			return Localization.Get(DataHelper.Spells.GetSpellProvider(spellReward.SpellId).GetNameLid());
		}

		public bool ContainsResources(Reward reward, ResourceType resourceType, bool parseChests)
		{
			return false;
		}

		public void AddChestRewardsToList(Reward reward, IList<BaseChestReward> outList)
		{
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
			return new List<IRewardSlotBuilder> { new SpellRewardSlotBuilder(reward) };
		}

		public string GetOptionalLocalizationParameter(Reward reward)
		{
			return string.Empty;
		}
	}
}

/*
 * Dispatches reward operations to a per-type IRewardHelper. The static constructor fills a table
 * from reward type to helper once, and each public method looks up its helper through GetForReward
 * and forwards the call, so a new reward type needs an entry there. Lookups never fail: a null
 * reward or a type with no entry logs an error and uses EmptyRewardHelper instead. ShowForReward
 * also handles lottery prizes, deciding whether the prize is applied before the info dialog opens
 * or when it closes.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Sh.Settings;
using Sh.UI.Helpers;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Sh.Rewards.Helpers;
using Log = Sh.Utils.Log;

namespace Sh.Rewards
{
	public static class RewardsHelper
	{
		private static readonly Dictionary<Reward.Types.Type, IRewardHelper> RewardTypeToHelper = new Dictionary<Reward.Types.Type, IRewardHelper>();

		static RewardsHelper()
		{
			RewardTypeToHelper[Reward.Types.Type.NO_REWARD] = EmptyRewardHelper.Instance;
			RewardTypeToHelper[Reward.Types.Type.DAILY_QUEST_POINTS] = new DailyQuestPointsRewardHelper();
			RewardTypeToHelper[Reward.Types.Type.RESOURCES_REWARD] = new ResourcesRewardHelper();
			RewardTypeToHelper[Reward.Types.Type.EQUIPMENT_REWARD] = new EquipmentRewardHelper();
			RewardTypeToHelper[Reward.Types.Type.UNIT_REWARD] = new UnitRewardHelper();
			RewardTypeToHelper[Reward.Types.Type.HAPPINESS_REWARD] = new HappinessRewardHelper();
			RewardTypeToHelper[Reward.Types.Type.CHEST_REWARD] = new ChestRewardHelper();
			RewardTypeToHelper[Reward.Types.Type.EXPERIENCE_REWARD] = new ExperienceRewardHelper();
			RewardTypeToHelper[Reward.Types.Type.CRAFT_PIECE_REWARD] = new CraftPieceRewardHelper();
			RewardTypeToHelper[Reward.Types.Type.ANIMAL_REWARD] = new AnimalRewardHelper();
			RewardTypeToHelper[Reward.Types.Type.PREMIUM_REWARD] = new PremiumRewardHelper();
			RewardTypeToHelper[Reward.Types.Type.WORKER_REWARD] = new WorkerRewardHelper();
			RewardTypeToHelper[Reward.Types.Type.AUTO_CLICKER_REWARD] = new AutoClickerRewardHelper();
			RewardTypeToHelper[Reward.Types.Type.SOUL_MODIFIER_REWARD] = new SoulModifierRewardHelper();
			RewardTypeToHelper[Reward.Types.Type.TROPHY_ROOM_PEDESTAL_REWARD] = new PedestalRewardHelper();
			RewardTypeToHelper[Reward.Types.Type.EQUIPMENT_VIEW_REWARD] = new EquipmentViewRewardHelper();
			RewardTypeToHelper[Reward.Types.Type.GEMSTONE_REWARD] = new GemstoneRewardHelper();
			RewardTypeToHelper[Reward.Types.Type.CASTLE_CUSTOMIZE] = new CastleCustomizeRewardHelper();
			RewardTypeToHelper[Reward.Types.Type.SPELL_REWARD] = new SpellRewardHelper();
			RewardTypeToHelper[Reward.Types.Type.CARD_PACK_REWARD] = new CardsPackRewardHelper();
			RewardTypeToHelper[Reward.Types.Type.RANDOM_VISUAL_REWARD] = new RandomVisualRewardHelper();
			RewardTypeToHelper[Reward.Types.Type.COLLECTOR_PASS_REWARD] = new CollectorsPassRewardHelper();
			RewardTypeToHelper[Reward.Types.Type.RUNE_REWARD] = new RuneRewardHelper();
			RewardTypeToHelper[Reward.Types.Type.VOTING] = new VotingRewardHelper();
			RewardTypeToHelper[Reward.Types.Type.PRESENT_REWARD] = new PresentRewardHelper();
			RewardTypeToHelper[Reward.Types.Type.RELIC_CARD_REWARD] = new HeroRelicCardRewardHelper();
		}

		/// <summary>
		/// Both failure cases log an error and return EmptyRewardHelper, so callers get that
		/// helper's results instead of an exception.
		/// </summary>
		private static IRewardHelper GetForReward(Reward reward)
		{
			if (reward == null) 
			{
				Log.Logger.Error("RewardsHelper.GetForReward no reward");
				return EmptyRewardHelper.Instance;
			}
			IRewardHelper helper;
			RewardTypeToHelper.TryGetValue(reward.Type, out helper);
			if (helper == null)
			{
				Log.Logger.Error("RewardsHelper.GetForReward no manager for " + reward.Type);
			}

			return helper ?? EmptyRewardHelper.Instance;
		}

		[CanBeNull]
		public static BaseDialog ShowForReward(Reward reward, ShowRewardDialogContext context)
		{
			// Lottery rewards take a separate path because the prize must also be applied through
			// context.PrizeApplier; outside a lottery only the dialog is shown.
			if (context.IsLottery)
			{
				return ShowForLotteryReward(reward, context);
			}

			return GetForReward(reward).TryShowInfoDialog(reward, context);
		}

		[CanBeNull]
		private static BaseDialog ShowForLotteryReward(Reward reward, ShowRewardDialogContext context)
		{
			// For instant types the prize is applied before the dialog opens, and the dialog's
			// result does not affect it.
			if (LotteryRewardHasToBeGivenInstantly(reward.Type))
			{
				context.PrizeApplier.ApplyPrize(context.LotteryPrize, reward);
				return GetForReward(reward).TryShowInfoDialog(reward, context);
			}

			// On the deferred path TryShowInfoDialog may return null; the prize is then applied
			// at once.
			var dialog = GetForReward(reward).TryShowInfoDialog(reward, context);
			if (dialog == null)
			{
				context.PrizeApplier.ApplyPrize(context.LotteryPrize, reward);
				return null;
			}
			// On the deferred path with a dialog shown, the prize is applied only when that dialog
			// closes.
			dialog.AddCloseCallback(() => { context.PrizeApplier.ApplyPrize(context.LotteryPrize, reward); });
			return dialog;
		}

		public static string GetLocalizedName(Reward reward)
		{
			return GetForReward(reward).GetName(reward, false);
		}

		public static string GetLocalizedFullName(Reward reward)
		{
			return GetForReward(reward).GetName(reward, true);
		}

		public static string GetOptionalLocalizationParameter(Reward reward)
		{
			return GetForReward(reward).GetOptionalLocalizationParameter(reward);
		}

		public static bool RewardShouldBeRenderedInBigAdminMessage(Reward reward)
		{
			return GetForReward(reward).ShouldBeRenderedInBigAdminMessage();
		}

		public static void AddChestRewardsToList(Reward reward, IList<BaseChestReward> outList)
		{
			GetForReward(reward).AddChestRewardsToList(reward, outList);
		}

		public static bool RewardContainsResources(Reward reward, ResourceType resourceType, bool parseChests)
		{
			return GetForReward(reward).ContainsResources(reward, resourceType, parseChests);
		}

		public static int GetClanResourceRewardsOrder(Reward reward)
		{
			return GetForReward(reward).GetClanResourceRewardsOrder(reward);
		}

		/// <summary>
		/// Battle results sort rewards by the same key as clan resource rewards.
		/// </summary>
		public static int GetFinishBattleSortOrder(Reward reward)
		{
			return GetClanResourceRewardsOrder(reward);
		}

		/// <summary>
		/// Scaling goes on transformToScale, not on the image, and is uniform: a small icon with
		/// Scale 1.5 sets localScale to (1.5, 1.5, 1.5). preserveAspect keeps the sprite from being
		/// stretched to fit the image rectangle.
		/// </summary>
		public static void ApplyToImage(Reward reward, Image image, Transform transformToScale)
		{
			var helper = GetForReward(reward);
			var smallIcon = helper.GetSmallIcon(reward);
			image.sprite = smallIcon.Sprite;
			image.preserveAspect = true;
			transformToScale.transform.localScale = Vector3.one * smallIcon.Scale;
		}

		/// <summary>
		/// Only resources and auto-clicker rewards wait until the dialog closes; every other type,
		/// including any not listed in the table, is applied at once.
		/// </summary>
		private static bool LotteryRewardHasToBeGivenInstantly(Reward.Types.Type rewardType)
		{
			switch (rewardType)
			{
				case Reward.Types.Type.RESOURCES_REWARD:
				case Reward.Types.Type.AUTO_CLICKER_REWARD:
					return false;
				default:
					return true;
			}
		}

		public static List<IRewardSlotBuilder> CreateSlotBuilders(Reward reward)
		{
			return GetForReward(reward).CreateSlotBuilders(reward);
		}
	}
}

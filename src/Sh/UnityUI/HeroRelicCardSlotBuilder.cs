/*
 * Displays hero relic card rewards, reading the relic id, the card count and an optional
 * reward-for-dissolve from the reward extension. Cards for the same relic combine into one slot.
 * Build gives the slot the hero item's icon, the total count, the dissolve reward and a callback
 * that opens the relic dialog.
 */
using System;
using System.Collections.Generic;
using Sh.Rewards;
using Sh.Rewards.Helpers;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI.Helpers;

namespace Sh.UnityUI
{
	public class HeroRelicCardSlotBuilder : IRewardSlotBuilder, IRewardShortDescription
	{
		readonly List<Reward> _rewards;
		readonly int _relicId;
		Reward _rewardForDissolve;
		int _count;

		public HeroRelicCardSlotBuilder(Reward reward)
		{
			_rewards = new List<Reward> {reward};
			RelicCardReward relicReward = reward.GetExtension(RelicCardReward.Ext);
			_relicId = relicReward.RelicId;
			_count = relicReward.Count;
			_rewardForDissolve = relicReward.RewardForDissolve;
		}

		public Rarity GetRarity()
		{
			return Rarity.COMMON;
		}

		public Reward.Types.Type GetRewardType()
		{
			return Reward.Types.Type.RELIC_CARD_REWARD;
		}

		public bool TryMerge(IRewardSlotBuilder builder)
		{
			HeroRelicCardSlotBuilder relicBuilder = builder as HeroRelicCardSlotBuilder;
			if(relicBuilder == null)
				return false;

			if (relicBuilder._relicId != _relicId)
				return false;

			// A dissolve reward on either side blocks the merge, so such rewards keep their own
			// slot and their own dissolve reward.
			if(relicBuilder._rewardForDissolve != null || _rewardForDissolve != null)
				return false;

			_count += relicBuilder._count;
			_rewards.AddRange(builder.GetAllRewards());
			return true;
		}

		public void Build(BaseRewardSlot slot)
		{
			HeroRelicCardRewardSlot heroRelicCardRewardSlot = slot as HeroRelicCardRewardSlot;

			if (heroRelicCardRewardSlot == null)
			{
				Utils.Log.Logger.Error("HeroRelicCardSlotBuilder.Build wrong slot");
				return;
			}

			heroRelicCardRewardSlot.Init(
			    new DynamicIconApplier(DataHelper.Heroes.GetItemById(_relicId).Icon),
				_count,
				_rewardForDissolve,
				ShowDialog
			);
		}

		/// <summary>
		/// Reads _count when the dialog opens, so any counts added by earlier merges are included.
		/// </summary>
		private void ShowDialog()
		{
			HeroRelicCardRewardHelper.ShowDialog(DataHelper.Heroes.GetItemById(_relicId), _count, ShowRewardDialogContext.CreateDefault());
		}

		public IList<Reward> GetAllRewards()
		{
			return _rewards;
		}
	}
}

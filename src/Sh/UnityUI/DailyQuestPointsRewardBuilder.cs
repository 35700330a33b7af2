/*
 * Combines daily quest point rewards into one slot by adding up their points and keeping every
 * source reward.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;


namespace Sh.UnityUI
{
	public class DailyQuestPointsRewardBuilder : IRewardSlotBuilder, IRewardShortDescription
	{
		readonly List<Reward> _rewards;
		int _points;

		public DailyQuestPointsRewardBuilder(Reward reward)
		{
			_rewards = new List<Reward> {reward};
			_points = reward.GetExtension(DailyQuestPointsReward.Ext).QuestPoints;
		}

		public Rarity GetRarity()
		{
			return Rarity.COMMON;
		}

		public Reward.Types.Type GetRewardType()
		{
			return Reward.Types.Type.DAILY_QUEST_POINTS;
		}

		/// <summary>
		/// Every other builder of this class merges, whatever its rewards. For example, 10 and 15
		/// points become one slot showing 25.
		/// </summary>
		public bool TryMerge(IRewardSlotBuilder builder)
		{
			var soulModifierRewardBuilder = builder as DailyQuestPointsRewardBuilder;
			if (soulModifierRewardBuilder != null)
			{
				_points += soulModifierRewardBuilder._points;
				_rewards.AddRange(soulModifierRewardBuilder.GetAllRewards());
				return true;
			}
			return false;
		}

		/// <summary>
		/// Slots of any other type are left unchanged.
		/// </summary>
		public void Build(BaseRewardSlot slot)
		{
			var questPointsSlot = slot as DailyQuestPointsRewardSlot;
			if (questPointsSlot != null)
			{
				questPointsSlot.Init(_points);
			}
		}

		public IList<Reward> GetAllRewards()
		{
			return _rewards;
		}
	}
}

/*
 * Displays a random visual reward whose rarity comes from the reward extension. The slot receives
 * the whole reward, and each reward keeps its own slot.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;


namespace Sh.UnityUI
{
	public class RandomRewardSlotBuilder : IRewardSlotBuilder, IRewardShortDescription
	{
		Reward _reward;
		RandomVisualReward _extension;

		public RandomRewardSlotBuilder(Reward reward)
		{
			_reward = reward;
			_extension = _reward.GetExtension(RandomVisualReward.Ext);
		}

		public Rarity GetRarity()
		{
			return _extension.Rarity;
		}

		public Reward.Types.Type GetRewardType()
		{
			return Reward.Types.Type.RANDOM_VISUAL_REWARD;
		}

		public bool TryMerge(IRewardSlotBuilder builder)
		{
			return false;
		}

		public void Build(BaseRewardSlot slot)
		{
			RandomVisualRewardSlot randomRewardSlot = slot as RandomVisualRewardSlot;
			// Slots of any other type are ignored.
			if (randomRewardSlot == null)
			{
				return;
			}
			randomRewardSlot.Init(_reward);
		}

		/// <summary>
		/// Returns a new one-item list on every call.
		/// </summary>
		public IList<Reward> GetAllRewards()
		{
			return new List<Reward>{ _reward };
		}
	}
}

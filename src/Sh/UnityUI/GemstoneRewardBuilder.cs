/*
 * Displays a single gemstone reward, taking the gemstone, its count and its rarity from the reward
 * extension. Every reward gets its own slot because merging always fails.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;


namespace Sh.UnityUI
{
	class GemstoneRewardBuilder : IRewardSlotBuilder, IRewardShortDescription
	{
		readonly GemstoneReward _concreteReward;
		readonly Reward _reward;

		public GemstoneRewardBuilder(Reward reward)
		{
			_reward = reward;
			_concreteReward = reward.GetExtension(GemstoneReward.Ext);
		}

		public Rarity GetRarity()
		{
			return DataHelper.Gemstones.GetGemstoneRarity(_concreteReward.Gemstone.GemstoneId);
		}

		public bool TryMerge(IRewardSlotBuilder builder)
		{
			return false;
		}

		public void Build(BaseRewardSlot slot)
		{
			var gemstoneRewardSlot = slot as GemstoneRewardSlot;
			if (gemstoneRewardSlot == null)
			{
				return;
			}
			gemstoneRewardSlot.Init(_concreteReward.Gemstone, _concreteReward.Count);
		}

		/// <summary>
		/// Builds a new one-item list on every call, so changes a caller makes to the list do not
		/// reach the builder.
		/// </summary>
		public IList<Reward> GetAllRewards()
		{
			return new List<Reward> {_reward};
		}

		public Reward.Types.Type GetRewardType()
		{
			return Reward.Types.Type.GEMSTONE_REWARD;
		}
	}
}

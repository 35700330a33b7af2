/*
 * Builds a castle-customisation slot from a single reward that is never merged.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using Reward = Sh.Settings.Reward;

namespace Sh.UnityUI
{
	public class CastleCustomizeRewardBuilder : IRewardSlotBuilder, IRewardShortDescription
	{
		private readonly Reward _reward;

		public CastleCustomizeRewardBuilder(Reward reward)
		{
			_reward = reward;
		}

		public Rarity GetRarity()
		{
			return Rarity.COMMON;
		}

		public Reward.Types.Type GetRewardType()
		{
			return Reward.Types.Type.CASTLE_CUSTOMIZE;
		}

		public bool TryMerge(IRewardSlotBuilder builder)
		{
			return false;
		}

		public void Build(BaseRewardSlot slot)
		{
			if (slot is CastleCustomizeRewardSlot castleCustomizeRewardSlot)
			{
				// The extension is read at build time, each time Build runs.
				castleCustomizeRewardSlot.Init(_reward.GetExtension<CastleCustomizeReward>(CastleCustomizeReward.Ext));
			}
		}

		public IList<Reward> GetAllRewards()
		{
			// A new list is returned on each call, so changes a caller makes to it do not reach
			// this builder.
			return new List<Reward> { _reward };
		}
	}
}

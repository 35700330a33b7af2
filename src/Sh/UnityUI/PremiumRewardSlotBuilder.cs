/*
 * Wraps a premium reward and passes its premium id and duration to the slot on Build. These
 * rewards never merge and always report common rarity.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;


namespace Sh.UnityUI
{
	public class PremiumRewardSlotBuilder : IRewardSlotBuilder, IRewardShortDescription
	{
		ServerInteraction.PremiumReward _premiumReward;
		readonly List<Reward> _rewards;

		public PremiumRewardSlotBuilder(Reward reward)
		{
			_premiumReward = reward.GetExtension(ServerInteraction.PremiumReward.Ext);
			_rewards = new List<Reward> {reward};
		}

		public bool TryMerge(IRewardSlotBuilder builder)
		{
			return false;
		}

		public void Build(BaseRewardSlot slot)
		{
			// The slot is expected to be a PremiumRewardSlot.
			var premiumSlot = slot as PremiumRewardSlot;
			premiumSlot.Init(_premiumReward.PremiumId, _premiumReward.Duration);
		}

		public IList<Reward> GetAllRewards()
		{
			return _rewards;
		}

		public Reward.Types.Type GetRewardType()
		{
			return Reward.Types.Type.PREMIUM_REWARD;
		}

		public Rarity GetRarity()
		{
			return Rarity.COMMON;
		}
	}
}

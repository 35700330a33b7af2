/*
 * Displays a present reward with its present id and count. Each present keeps its own slot and
 * reports common rarity.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;


namespace Sh.UnityUI
{
	public class PresentRewardSlotBuilder : IRewardSlotBuilder, IRewardShortDescription
	{
		readonly int _presentId;
		readonly int _count;
		readonly List<Reward> _rewards;

		public PresentRewardSlotBuilder(Reward reward)
		{
			PresentReward presentReward = reward.GetExtension(PresentReward.Ext);
			_presentId = presentReward.PresentId;
			_count = presentReward.Count;
			_rewards = new List<Reward> {reward};
		}

		public Rarity GetRarity()
		{
			return Rarity.COMMON;
		}

		public Reward.Types.Type GetRewardType()
		{
			return Reward.Types.Type.PRESENT_REWARD;
		}

		public bool TryMerge(IRewardSlotBuilder builder)
		{
			return false;
		}

		public void Build(BaseRewardSlot slot)
		{
			var presentSlot = slot as PresentRewardSlot;
			// Uses Unity's object-to-bool test, which is false for a null or destroyed slot, so
			// slots of other types are skipped.
			if (presentSlot)
			{
				presentSlot.Init(_presentId, _count);
			}
		}

		public IList<Reward> GetAllRewards()
		{
			return _rewards;
		}
	}
}

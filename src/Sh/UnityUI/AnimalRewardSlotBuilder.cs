/*
 * Builds a slot for a single animal reward, reading the animal id from the reward's extension
 * once, in the constructor.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using Reward = Sh.Settings.Reward;

namespace Sh.UnityUI
{
	public class AnimalRewardSlotBuilder : IRewardSlotBuilder, IRewardShortDescription
	{
		private readonly int _animalId;

		private readonly List<Reward> _rewards;

		public AnimalRewardSlotBuilder(Reward reward)
		{
			AnimalReward extension = reward.GetExtension<AnimalReward>(AnimalReward.Ext);
			_animalId = extension.AnimalId;
			_rewards = new List<Reward> { reward };
		}

		public bool TryMerge(IRewardSlotBuilder builder)
		{
			// An animal reward is never merged, so each one gets its own slot.
			return false;
		}

		public void Build(BaseRewardSlot slot)
		{
			// Any slot type other than AnimalRewardSlot is silently left uninitialised.
			if (slot is AnimalRewardSlot animalRewardSlot)
			{
				animalRewardSlot.Init(_animalId);
			}
		}

		public IList<Reward> GetAllRewards()
		{
			return _rewards;
		}

		public Reward.Types.Type GetRewardType()
		{
			return Reward.Types.Type.ANIMAL_REWARD;
		}

		public Rarity GetRarity()
		{
			return Rarity.COMMON;
		}
	}
}

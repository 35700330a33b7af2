/*
 * Wraps another builder and forwards every query and merge to it. On Build, it first sets any
 * PremiumSlot component on the slot to active or inactive, then lets the inner builder fill the
 * slot.
 */
using System.Collections.Generic;
using Sh.Settings;


namespace Sh.UnityUI
{
	class PremiumSlotBuilder : IRewardSlotBuilder, IRewardShortDescription
	{
		readonly IRewardSlotBuilder _builder;
		readonly bool _isPremiumActive;

		public PremiumSlotBuilder(IRewardSlotBuilder builder, bool isPremiumActive)
		{
			_builder = builder;
			_isPremiumActive = isPremiumActive;
		}

		public bool TryMerge(IRewardSlotBuilder builder)
		{
			// The argument is passed on unchanged, so a builder wrapped in this class fails the
			// inner builder's type checks and does not merge.
			return _builder.TryMerge(builder);
		}

		public void Build(BaseRewardSlot slot)
		{
			PremiumSlot premiumSlot = slot.GetComponent<PremiumSlot>();
			if (premiumSlot != null)
			{
				premiumSlot.Init(_isPremiumActive);
			}

			_builder.Build(slot);
		}

		public IList<Reward> GetAllRewards()
		{
			return _builder.GetAllRewards();
		}

		public Reward.Types.Type GetRewardType()
		{
			return _builder.GetRewardType();
		}

		public Rarity GetRarity()
		{
			return _builder.GetRarity();
		}
	}
}

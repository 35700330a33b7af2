/*
 * Declares a reward builder that can merge with another builder, fill a BaseRewardSlot and list
 * its rewards.
 */
using System.Collections.Generic;
using Sh.Settings;

namespace Sh.UnityUI
{
	public interface IRewardSlotBuilder : IRewardShortDescription
	{
		bool TryMerge(IRewardSlotBuilder builder);

		void Build(BaseRewardSlot slot);

		IList<Reward> GetAllRewards();
	}
}

/*
 * Builds an auto-clicker reward slot from the reward's extension, passing the auto-clicker
 * definition looked up by id and the working seconds.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using Reward = Sh.Settings.Reward;

namespace Sh.UnityUI
{
	internal class AutoClickerRewardBuilder : IRewardSlotBuilder, IRewardShortDescription
	{
		private readonly AutoClickerReward _reward;

		private readonly List<Reward> _rewards;

		public AutoClickerRewardBuilder(Reward reward)
		{
			_reward = reward.GetExtension<AutoClickerReward>(AutoClickerReward.Ext);
			_rewards = new List<Reward> { reward };
		}

		public Rarity GetRarity()
		{
			return Rarity.COMMON;
		}

		public bool TryMerge(IRewardSlotBuilder builder)
		{
			// Reports a merge for any other auto-clicker builder but copies none of its rewards,
			// so this builder's list and extension stay as they were.
			return builder is AutoClickerRewardBuilder;
		}

		/// <summary>
		/// Expects an AutoClickerRewardSlot: the as-cast gives null for any other slot, and the
		/// Init call would then throw.
		/// </summary>
		public void Build(BaseRewardSlot slot)
		{
			(slot as AutoClickerRewardSlot).Init(DataHelper.AutoClicker.Get(_reward.AutoClickerId), _reward.WorkingSeconds);
		}

		public IList<Reward> GetAllRewards()
		{
			return _rewards;
		}

		public Reward.Types.Type GetRewardType()
		{
			return Reward.Types.Type.AUTO_CLICKER_REWARD;
		}
	}
}

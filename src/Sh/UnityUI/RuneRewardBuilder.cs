/*
 * Displays one rune reward with its id and count. The rune's rarity is looked up once in the
 * constructor, and rune rewards never merge.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;


namespace Sh.UnityUI
{
	class RuneRewardBuilder : IRewardSlotBuilder, IRewardShortDescription
	{
		readonly Reward _reward;
		readonly int _runeId;
		readonly int _count;
		readonly Rarity _rarity;

		public RuneRewardBuilder(Reward reward)
		{
			_reward = reward;
			RuneReward runeReward = _reward.GetExtension(RuneReward.Ext);
			_runeId = runeReward.RuneId;
			_count = runeReward.Count;
			_rarity = DataHelper.Runes.GetRune(_runeId).Rarity;
		}

		public Rarity GetRarity()
		{
			return _rarity;
		}

		public bool TryMerge(IRewardSlotBuilder builder)
		{
			return false;
		}

		public void Build(BaseRewardSlot slot)
		{
			// The slot is expected to be a RuneRewardSlot.
			var rewardSlot = slot as RuneRewardSlot;
			rewardSlot.Init(_runeId, _count);
		}

		public IList<Reward> GetAllRewards()
		{
			// Builds a new one-item list on every call.
			return new List<Reward> {_reward};
		}

		public Reward.Types.Type GetRewardType()
		{
			return Reward.Types.Type.RUNE_REWARD;
		}
	}
}

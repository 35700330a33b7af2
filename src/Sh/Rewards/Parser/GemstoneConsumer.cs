/*
 * Gathers Gemstone definitions, looked up by id from each GEMSTONE_REWARD handed to it, into one
 * list that GetResult returns directly.
 */
using Sh.Data;
using Sh.ServerInteraction;
using Sh.Settings;
using System.Collections.Generic;

namespace Sh.Rewards.Parser
{
	public class GemstoneConsumer : IRewardPackConsumer
	{
		private readonly List<Gemstone> _allGems = new List<Gemstone>();

		public bool IsSuitableReward(Reward reward)
		{
			return reward.Type == Reward.Types.Type.GEMSTONE_REWARD;
		}

		public void AddReward(Reward reward, out bool shouldBreakRecursion)
		{
			GemstoneReward extensionGemstone = reward.GetExtension<GemstoneReward>(GemstoneReward.Ext);

			int gemstoneId = extensionGemstone.Gemstone.GemstoneId;
			_allGems.Add(DataHelper.Gemstones.GetGemstone(gemstoneId));
			// Never stops the walk, so all gemstone rewards in the pack are gathered, duplicates
			// included.
			shouldBreakRecursion = false;
		}

		public List<Gemstone> GetResult()
		{
			return _allGems;
		}
	}
}

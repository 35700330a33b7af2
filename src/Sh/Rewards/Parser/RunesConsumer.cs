/*
 * Collects rune rewards during a reward pack walk, keeping one reward per RuneId and never asking
 * the walk to stop.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.Rewards.Parser
{
	public class RunesConsumer: IRewardPackConsumer
	{
		public RunesConsumer()
		{
			
		}

		private readonly List<Reward> _result = new List<Reward>();

		private readonly HashSet<int> _runeIds = new HashSet<int>();

		public bool IsSuitableReward(Reward reward)
		{
			return reward.Type == Reward.Types.Type.RUNE_REWARD;
		}

		public void AddReward(Reward reward, out bool shouldBreakRecursion)
		{
			var runeReward = reward.GetExtension(RuneReward.Ext);

			// The first reward seen for a rune id wins. For rune ids 5, 7, 5 in walk order, the
			// result holds two rewards: the first one with id 5, then the one with id 7.
			if (!_runeIds.Contains(runeReward.RuneId))
			{
				_runeIds.Add(runeReward.RuneId);
				_result.Add(reward);
			}

			shouldBreakRecursion = false;
		}

		public ReadOnlyCollection<Reward> GetResult()
		{
			return _result.AsReadOnly();
		}
	}
}

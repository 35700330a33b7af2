/*
 * Accepts any reward, keeps the one it is given, and sets shouldBreakRecursion so the walk can
 * stop there. GetResult is null until AddReward has run.
 */
using Sh.Settings;

namespace Sh.Rewards.Parser
{
	public class GetFirstRewardConsumer : IRewardPackConsumer
	{
		private Reward _result;

		public bool IsSuitableReward(Reward reward)
		{
			return true;
		}

		public void AddReward(Reward reward, out bool shouldBreakRecursion)
		{
			_result = reward;
			shouldBreakRecursion = true;
		}

		public Reward GetResult()
		{
			return _result;
		}
	}
}

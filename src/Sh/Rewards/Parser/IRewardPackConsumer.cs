/*
 * Filters and takes rewards, and can ask the caller to stop recursing.
 */
using Sh.Settings;

namespace Sh.Rewards.Parser
{
    public interface IRewardPackConsumer
    {
        bool IsSuitableReward(Reward reward);
        void AddReward(Reward reward, out bool shouldBreakRecursion);
    }
}

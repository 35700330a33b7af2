using Sh.Rewards;
using Sh.Settings;

namespace Sh.UI
{
    /// <summary>
    /// A reward as a line of text, for the caravan's reward lists.
    /// </summary>
    public static class RewardDescriptionExtensions
    {
        public static string GetRewardDescription(this Reward reward)
        {
            return RewardsHelper.GetLocalizedFullName(reward) + "\n";
        }
    }
}

using Sh.Data;
using Sh.Festivals.RatingTop;

namespace Sh.ClientCore.Scripts.UnityUI.Dialogs.CommanderPath.Pages.LeadersTop
{
    /// <summary>
    /// One row of the commander path's leaders: a player's record, a reward tier, or the
    /// separator before a tier.
    /// </summary>
    public class CommanderPathTopItemData
    {
        public CommanderPathTopItemData(IRatingTopRecord ratingRecord, RewardPerPlaces reward)
        {
            RatingRecord = ratingRecord;
            Reward = reward;
        }

        public IRatingTopRecord RatingRecord { get; private set; }

        public RewardPerPlaces Reward { get; private set; }

        public bool IsSeparator
        {
            get { return RatingRecord == null && Reward == null; }
        }

        public static CommanderPathTopItemData CreateSeparator()
        {
            return new CommanderPathTopItemData(null, null);
        }
    }
}

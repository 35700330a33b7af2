/*
 * Turns a server voting reward into a chest entry that holds only the voting id and sets no range
 * from the reward. It is drawn as a single line and sorts at a fixed 9100, next to premium entries
 * at 9500. It merges only with a voting entry of the same id that the base class also accepts.
 */
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.Rewards
{
    /// <summary>
    /// A chest entry for a voting reward; entries of the same voting merge.
    /// </summary>
    public class VotingChestReward : BaseChestReward
    {
        private readonly int _id;

        public VotingChestReward(Reward reward)
        {
            var extension = reward.GetExtension(VotingReward.Ext);
            _id = extension.VotingId;
        }

        private VotingChestReward(int id)
        {
            _id = id;
        }

        public override BaseChestReward Clone()
        {
            return new VotingChestReward(_id) { range = range };
        }

        public override Reward.Types.Type GetRewardType()
        {
            return Reward.Types.Type.VOTING;
        }

        public override int GetSortWeight()
        {
            return 9100;
        }

        public override bool ShouldBeSingleLineInChest()
        {
            return true;
        }

        public override bool CanMerge(BaseChestReward other)
        {
            var cast = other as VotingChestReward;
            return base.CanMerge(other) && cast != null && cast._id == _id;
        }

        public override string ToString()
        {
            return base.ToString() + " id: " + _id;
        }
    }
}

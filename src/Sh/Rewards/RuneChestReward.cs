/*
 * Turns a server rune reward into a chest entry for one rune id, with the reward's count as its
 * range. Unlike premium and voting entries, it is not drawn as a single line. It sorts at a fixed
 * 5000 and merges only with another rune entry of the same id that the base class also accepts.
 */
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.Rewards
{
    /// <summary>
    /// A chest entry for runes of one kind; the range is the rune count.
    /// </summary>
    public class RuneChestReward : BaseChestReward
    {
        private readonly int _id;

        public RuneChestReward(Reward reward)
        {
            var extension = reward.GetExtension(RuneReward.Ext);
            _id = extension.RuneId;
            range = new Range(extension.Count);
        }

        private RuneChestReward(int id)
        {
            _id = id;
        }

        public override BaseChestReward Clone()
        {
            return new RuneChestReward(_id) { range = range };
        }

        public override Reward.Types.Type GetRewardType()
        {
            return Reward.Types.Type.RUNE_REWARD;
        }

        public override int GetSortWeight()
        {
            return 5000;
        }

        public override bool ShouldBeSingleLineInChest()
        {
            return false;
        }

        public override bool CanMerge(BaseChestReward other)
        {
            var cast = other as RuneChestReward;
            return base.CanMerge(other) && cast != null && cast._id == _id;
        }

        public override string ToString()
        {
            return base.ToString() + " id: " + _id;
        }
    }
}

/*
 * Turns a server premium reward into a chest entry that holds only the premium id. The constructor
 * sets no range, so the range stays whatever the base class starts with. The entry always takes a
 * single line in the chest and sorts at a fixed 9500. It merges only with a premium entry of the
 * same id that the base class also accepts.
 */
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.Rewards
{
    /// <summary>
    /// A chest entry for a premium; entries of the same premium merge.
    /// </summary>
    public class PremiumChestReward : BaseChestReward
    {
        private readonly int _id;

        public PremiumChestReward(Reward reward)
        {
            var extension = reward.GetExtension(PremiumReward.Ext);
            _id = extension.PremiumId;
        }

        private PremiumChestReward(int id)
        {
            _id = id;
        }

        public override BaseChestReward Clone()
        {
            return new PremiumChestReward(_id) { range = range };
        }

        public override Reward.Types.Type GetRewardType()
        {
            return Reward.Types.Type.PREMIUM_REWARD;
        }

        public override int GetSortWeight()
        {
            return 9500;
        }

        public override bool ShouldBeSingleLineInChest()
        {
            return true;
        }

        public override bool CanMerge(BaseChestReward other)
        {
            var cast = other as PremiumChestReward;
            return base.CanMerge(other) && cast != null && cast._id == _id;
        }

        public override string ToString()
        {
            return base.ToString() + " id: " + _id;
        }
    }
}

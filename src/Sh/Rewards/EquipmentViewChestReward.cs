/*
 * Chest entry for an equipment view, keeping only the view id from the reward's
 * EquipmentViewReward extension. It sorts with a fixed weight of 9300 and asks to be shown on its
 * own line in the chest. It merges only with entries of the same view id.
 */
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.Rewards
{
    /// <summary>
    /// A chest entry for an equipment view; entries of the same view merge.
    /// </summary>
    public class EquipmentViewChestReward : BaseChestReward
    {
        private readonly int _id;

        public EquipmentViewChestReward(Reward reward)
        {
            var extension = reward.GetExtension(EquipmentViewReward.Ext);
            _id = extension.ViewId;
        }

        /// <summary>
        /// This constructor lets Clone copy the id without needing a Reward.
        /// </summary>
        private EquipmentViewChestReward(int id)
        {
            _id = id;
        }

        public override BaseChestReward Clone()
        {
            return new EquipmentViewChestReward(_id) { range = range };
        }

        public override Reward.Types.Type GetRewardType()
        {
            return Reward.Types.Type.EQUIPMENT_VIEW_REWARD;
        }

        public override int GetSortWeight()
        {
            return 9300;
        }

        public override bool ShouldBeSingleLineInChest()
        {
            return true;
        }

        public override bool CanMerge(BaseChestReward other)
        {
            var cast = other as EquipmentViewChestReward;
            // base.CanMerge already compares reward types, but the cast is still needed to reach
            // the other entry's id.
            return base.CanMerge(other) && cast != null && cast._id == _id;
        }

        public override string ToString()
        {
            return base.ToString() + " id: " + _id;
        }
    }
}

/*
 * Builds a slot for a ranged equipment chest reward; the slot gets only the chest reward's rarity
 * and range bounds, not a specific item.
 */
using Sh.Rewards;
using Sh.Settings;

namespace Sh.UnityUI
{
    public class EquipmentRangedRewardBuilder : BaseRangedRewardBuilder<GenericEquipmentRewardSlot, EquipmentChestReward>
    {
        public EquipmentRangedRewardBuilder(EquipmentChestReward reward) : base(reward) { }

        public override Reward.Types.Type GetRewardType()
        {
            return Reward.Types.Type.EQUIPMENT_REWARD;
        }

        public override Rarity GetRarity()
        {
            return ChestReward.GetRarity();
        }

        /// <summary>
        /// Uses GetRarity, so the rarity shown on the slot and the rarity reported by the builder
        /// stay the same.
        /// </summary>
        protected override void Build(GenericEquipmentRewardSlot slot)
        {
            slot.Init(GetRarity(), ChestReward.range.From, ChestReward.range.To);
        }
    }
}

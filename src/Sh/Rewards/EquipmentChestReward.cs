/*
 * Chest entry for one equipment item, read from a reward's EquipmentReward extension and resolved
 * to Equipment data at construction. Both its sort weight and its merge rule follow the item's
 * rarity. Different items of the same rarity therefore combine into one entry, which keeps the
 * Equipment of the entry merged into.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;

namespace Sh.Rewards
{
    /// <summary>
    /// A chest entry for an equipment item, fixed or random. The chest shows equipment by rarity,
    /// so entries of the same rarity merge.
    /// </summary>
    public class EquipmentChestReward : BaseChestReward
    {
        public readonly Equipment Equipment;

        public EquipmentChestReward(Reward reward)
        {
            var equipmentReward = reward.GetExtension(EquipmentReward.Ext);
            // A random equipment reward takes priority, and the fixed Equipment field is read only
            // when no random one is set.
            var equipmentId = equipmentReward.HasEquipmentRandom
                ? equipmentReward.EquipmentRandom.EquipmentId
                : equipmentReward.Equipment.EquipmentId;
            Equipment = DataHelper.EquipmentData.GetEquipment(equipmentId);
        }

        private EquipmentChestReward(Equipment equipment)
        {
            Equipment = equipment;
        }

        public Rarity GetRarity()
        {
            return Equipment.Rarity;
        }

        public override BaseChestReward Clone()
        {
            return new EquipmentChestReward(Equipment) { range = range };
        }

        public override Reward.Types.Type GetRewardType()
        {
            return Reward.Types.Type.EQUIPMENT_REWARD;
        }

        public override int GetSortWeight()
        {
            // Example: a rarity whose enum value is 2 gives a weight of 4002.
            return 4000 + (int) GetRarity();
        }

        protected override IRewardSlotBuilder CreateRangedBuilder()
        {
            return new EquipmentRangedRewardBuilder(this);
        }

        public override bool CanMerge(BaseChestReward other)
        {
            var cast = other as EquipmentChestReward;
            return base.CanMerge(other) && cast != null && cast.GetRarity() == GetRarity();
        }

        public override string ToString()
        {
            return base.ToString() + " equipmentId: " + Equipment.Id;
        }
    }
}

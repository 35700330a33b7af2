/*
 * Turns one resource value from the settings into a chest entry that holds the resource type and
 * either a fixed amount or a random range. The rarity used for sorting is looked up from the type
 * on every call. Merging needs the same resource type and the base class's consent.
 */
using Sh.Settings;
using Sh.UnityUI;
using ResourceValue = Sh.Settings.Resources.Types.ResourceValue;

namespace Sh.Rewards
{
    /// <summary>
    /// A chest entry for one resource type; the range is the fixed value or the random range.
    /// </summary>
    public class ResourcesChestReward : BaseChestReward
    {
        private readonly ResourceType _resourceType;

        public ResourcesChestReward(ResourceValue resourceValue)
        {
            _resourceType = resourceValue.Type;
            // The random range is used only when the fixed value is 0 and a random value exists.
            // Value 0 with ValueRandom set gives the random range, while Value 50 gives Range(50)
            // even if a random value is also present.
            range = resourceValue.Value == 0 && resourceValue.HasValueRandom
                ? new Range(resourceValue.ValueRandom)
                : new Range(resourceValue.Value);
        }

        private ResourcesChestReward(ResourceType resourceType)
        {
            _resourceType = resourceType;
        }

        public ResourceType GetResourceType()
        {
            return _resourceType;
        }

        public Rarity GetRarity()
        {
            // A type with no rarity in the data counts as COMMON.
            return DataHelper.GetResourceRarity(_resourceType) ?? Rarity.COMMON;
        }

        public override BaseChestReward Clone()
        {
            return new ResourcesChestReward(_resourceType) { range = range };
        }

        public override Reward.Types.Type GetRewardType()
        {
            return Reward.Types.Type.RESOURCES_REWARD;
        }

        public override int GetSortWeight()
        {
            // Resources sort in the 1000 band plus the rarity's enum value, below the gemstones'
            // 3000 band.
            return 1000 + (int) GetRarity();
        }

        protected override IRewardSlotBuilder CreateRangedBuilder()
        {
            return new ResourceRangedRewardBuilder(this);
        }

        public override bool CanMerge(BaseChestReward other)
        {
            var cast = other as ResourcesChestReward;
            return base.CanMerge(other) && cast != null && cast._resourceType == _resourceType;
        }

        public override string ToString()
        {
            return base.ToString() + " resource: " + _resourceType;
        }
    }
}

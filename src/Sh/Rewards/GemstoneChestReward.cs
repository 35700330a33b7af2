/*
 * Turns a server gemstone reward into a chest entry that holds the gemstone's rarity and its
 * count, so the chest can group, sort and draw gemstones by rarity. Clone keeps the rarity and the
 * range. CanMerge accepts only another gemstone entry of the same rarity that the base class also
 * accepts.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;

namespace Sh.Rewards
{
    /// <summary>
    /// A chest entry for gemstones. The chest shows gemstones by rarity, so entries of the same
    /// rarity merge.
    /// </summary>
    public class GemstoneChestReward : BaseChestReward
    {
        private readonly Rarity _rarity;

        public GemstoneChestReward(Reward reward)
        {
            var gemstoneReward = reward.GetExtension(GemstoneReward.Ext);
            // The rarity is looked up by gemstone id and the id is not kept, so different
            // gemstones of one rarity cannot be told apart here.
            _rarity = DataHelper.Gemstones.GetGemstoneRarity(gemstoneReward.Gemstone.GemstoneId);
            range = new Range(gemstoneReward.Count);
        }

        private GemstoneChestReward(Rarity rarity)
        {
            _rarity = rarity;
        }

        public Rarity GetRarity()
        {
            return _rarity;
        }

        public override BaseChestReward Clone()
        {
            return new GemstoneChestReward(_rarity) { range = range };
        }

        public override Reward.Types.Type GetRewardType()
        {
            return Reward.Types.Type.GEMSTONE_REWARD;
        }

        public override int GetSortWeight()
        {
            // Gemstones sort in the 3000 band plus the rarity's enum value: a rarity numbered 2
            // gives 3002.
            return 3000 + (int) _rarity;
        }

        protected override IRewardSlotBuilder CreateRangedBuilder()
        {
            return new GemstoneRangedRewardBuilder(this);
        }

        public override bool CanMerge(BaseChestReward other)
        {
            var cast = other as GemstoneChestReward;
            return base.CanMerge(other) && cast != null && cast._rarity == _rarity;
        }

        public override string ToString()
        {
            return base.ToString() + " rarity: " + _rarity;
        }
    }
}

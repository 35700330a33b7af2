/*
 * Chest entry for a single craft piece, built by Create from a reward's CraftPieceReward
 * extension. The piece itself is looked up in the craft data when requested. Entries merge only
 * when their craft piece ids are equal, and the merged range is the sum of both ranges.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;

namespace Sh.Rewards
{
    /// <summary>
    /// A chest entry for one craft piece; the range is the fixed count or the random count.
    /// </summary>
    public class CraftPieceChestReward : BaseChestReward
    {
        private readonly int _craftPieceId;

        private CraftPieceChestReward(int craftPieceId)
        {
            _craftPieceId = craftPieceId;
        }

        public static CraftPieceChestReward Create(Reward reward)
        {
            var craftPieceReward = reward.GetExtension(CraftPieceReward.Ext);
            return new CraftPieceChestReward(craftPieceReward.CraftPieceId)
            {
                range = craftPieceReward.Count == 0 && craftPieceReward.HasCountRandom
                    ? new Range(craftPieceReward.CountRandom)
                    : new Range(craftPieceReward.Count)
            };
        }

        public CraftPiece GetCraftPiece()
        {
            return DataHelper.Craft.GetCraftPiece(_craftPieceId);
        }

        public override BaseChestReward Clone()
        {
            return new CraftPieceChestReward(_craftPieceId) { range = range };
        }

        public override Reward.Types.Type GetRewardType()
        {
            return Reward.Types.Type.CRAFT_PIECE_REWARD;
        }

        public override int GetSortWeight()
        {
            // Fixed weight 2000, below equipment's 4000 plus rarity and the equipment view's 9300.
            return 2000;
        }

        protected override IRewardSlotBuilder CreateRangedBuilder()
        {
            return new CraftPieceRangedRewardBuilder(this);
        }

        public override bool CanMerge(BaseChestReward other)
        {
            var cast = other as CraftPieceChestReward;
            return base.CanMerge(other) && cast != null && cast._craftPieceId == _craftPieceId;
        }

        public override string ToString()
        {
            return base.ToString() + " craftPieceId: " + _craftPieceId;
        }
    }
}

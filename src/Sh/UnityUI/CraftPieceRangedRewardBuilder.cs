/*
 * Builds a slot for a ranged craft-piece chest reward, passing the piece and the range bounds to
 * the slot.
 */
using Sh.Rewards;
using Sh.Settings;

namespace Sh.UnityUI
{
    public class CraftPieceRangedRewardBuilder : BaseRangedRewardBuilder<CraftPieceRewardSlot, CraftPieceChestReward>
    {
        public CraftPieceRangedRewardBuilder(CraftPieceChestReward reward) : base(reward) { }

        public override Reward.Types.Type GetRewardType()
        {
            return Reward.Types.Type.CRAFT_PIECE_REWARD;
        }

        /// <summary>
        /// Rarity comes from the craft piece itself rather than from the chest reward.
        /// </summary>
        public override Rarity GetRarity()
        {
            return ChestReward.GetCraftPiece().Rarity;
        }

        protected override void Build(CraftPieceRewardSlot slot)
        {
            slot.InitRange(ChestReward.GetCraftPiece(), ChestReward.range.From, ChestReward.range.To);
        }
    }
}

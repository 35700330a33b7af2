using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.Rewards
{
    /// <summary>
    /// A chest entry for a castle customization; it holds no reward data.
    /// </summary>
    public class CastleCustomizationChestReward : BaseChestReward
    {
        public override BaseChestReward Clone()
        {
            return new CastleCustomizationChestReward { range = range };
        }

        public override Reward.Types.Type GetRewardType()
        {
            return Reward.Types.Type.CASTLE_CUSTOMIZE;
        }

        public override int GetSortWeight()
        {
            return 9400;
        }

        public override bool ShouldBeSingleLineInChest()
        {
            return true;
        }
    }
}

using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.Rewards
{
    /// <summary>
    /// A chest entry for a new unit; it holds no reward data.
    /// </summary>
    public class UnitChestReward : BaseChestReward
    {
        public override BaseChestReward Clone()
        {
            return new UnitChestReward { range = range };
        }

        public override Reward.Types.Type GetRewardType()
        {
            return Reward.Types.Type.UNIT_REWARD;
        }

        public override int GetSortWeight()
        {
            return 9600;
        }

        public override bool ShouldBeSingleLineInChest()
        {
            return true;
        }
    }
}

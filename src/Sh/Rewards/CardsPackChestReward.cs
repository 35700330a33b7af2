using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.Rewards
{
    /// <summary>
    /// A chest entry for a cards pack; it holds no reward data.
    /// </summary>
    public class CardsPackChestReward : BaseChestReward
    {
        public override BaseChestReward Clone()
        {
            return new CardsPackChestReward { range = range };
        }

        public override Reward.Types.Type GetRewardType()
        {
            return Reward.Types.Type.CARD_PACK_REWARD;
        }

        public override int GetSortWeight()
        {
            return 9200;
        }

        public override bool ShouldBeSingleLineInChest()
        {
            return true;
        }
    }
}

using Sh.Settings;

namespace Sh.Rewards
{
    /// <summary>
    /// A chest entry for hero relic cards; the range is the card count.
    /// </summary>
    public class RelicCardChestReward : BaseChestReward
    {
        public RelicCardChestReward(int count)
        {
            range = new Range(count);
        }

        public override BaseChestReward Clone()
        {
            return new RelicCardChestReward(0) { range = range };
        }

        public override Reward.Types.Type GetRewardType()
        {
            return Reward.Types.Type.RELIC_CARD_REWARD;
        }

        public override int GetSortWeight()
        {
            return 5100;
        }
    }
}

/*
 * Gathers chest rewards into a definitely list and a probably list, merging entries that describe
 * the same kind of reward. AddRewardElement expands an element's reward into chest rewards through
 * RewardsHelper and adds all of them to the definitely list. GetRange reads back the merged range
 * for a given kind.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Sh.Settings;

namespace Sh.Rewards
{
    public class RewardsInfoData 
    {
        public readonly List<BaseChestReward> definitelyRewards = new List<BaseChestReward>();
        public readonly List<BaseChestReward> probablyRewards = new List<BaseChestReward>();
        
        /// <summary>
        /// Shared by every instance as scratch space for AddRewardElement, and cleared before each
        /// use so items from earlier elements don't carry over.
        /// </summary>
        private static readonly List<BaseChestReward> TempList = new List<BaseChestReward>();

        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append("definitely:\n");
            foreach (var definitely in definitelyRewards)
            {
                stringBuilder.Append(definitely + "\n");
            }

            stringBuilder.Append("probably:\n");
            foreach (var prob in probablyRewards)
            {
                stringBuilder.Append(prob + "\n");
            }

            return stringBuilder.ToString();
        }

        public Range GetRange(bool definitely, BaseChestReward type)
        {
            // The first entry whose CanMerge accepts the given reward supplies the range; with no
            // match the result is Range(0, 0), not null.
            var list = definitely ? definitelyRewards : probablyRewards;
            foreach (var reward in list)
            {
                if (reward.CanMerge(type))
                {
                    return reward.range;
                }
            }

            return new Range(0, 0);
        }

        public void AddRewardElement(RewardElement rewardElement)
        {
            if (!rewardElement.HasReward)
            {
                return;
            }

            TempList.Clear();
            RewardsHelper.AddChestRewardsToList(rewardElement.Reward, TempList);
            foreach (var reward in TempList)
            {
                AddToList(reward, definitely: true);
            }
        }

        private void AddToList(BaseChestReward newReward, bool definitely)
        {
            if (newReward == null)
            {
                return;
            }
            
            var list = definitely ? definitelyRewards : probablyRewards;
            // Any stops at the first entry whose TryMerge succeeds, so a new reward is merged into
            // at most one entry; it is appended only if no entry accepts it.
            var couldMerge = list.Any(reward => reward.TryMerge(newReward));
            if (couldMerge)
            {
                return;
            }

            list.Add(newReward);
        }
    }
}

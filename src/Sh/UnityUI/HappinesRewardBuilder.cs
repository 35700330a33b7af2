/*
 * Holds a happiness reward so it can report its reward type and common rarity. It never merges,
 * and Build leaves the slot as it is.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.UnityUI
{
    class HappinesRewardBuilder :  IRewardSlotBuilder, IRewardShortDescription
    {
        List<Reward> _rewards;
        public HappinesRewardBuilder(Reward reward)
        {
            _rewards = new List<Reward> { reward };
        }

        public void OperateClick()
        {
        }

        public bool TryMerge(IRewardSlotBuilder builder)
        {
            return false;
        }

        public Rarity GetRarity()
        {
            return Rarity.COMMON;
        }

        public void Build(BaseRewardSlot slot)
        {
        }

        /// <summary>
        /// Returns the stored list itself, not a copy.
        /// </summary>
        public IList<Reward> GetAllRewards()
        {
            return _rewards;
        }

        public Reward.Types.Type GetRewardType()
        {
            return Reward.Types.Type.HAPPINESS_REWARD;
        }
    }
}

/*
 * Slot builder for a single worker reward: it holds the reward in a one-element list for
 * GetAllRewards, never merges, and reports the WORKER_REWARD type and COMMON rarity.
 */
using System.Collections.Generic;
using Sh.Rewards;
using Sh.Settings;
using UnityEngine;

namespace Sh.UnityUI
{
    public class WorkerRewardBuilder : IRewardSlotBuilder, IRewardShortDescription
    {
        private readonly List<Reward> _rewards;

        public WorkerRewardBuilder(Reward reward)
        {
            _rewards = new List<Reward> { reward };
        }

        public bool TryMerge(IRewardSlotBuilder builder)
        {
            return false;
        }

        /// <summary>
        /// Build does nothing to the given slot.
        /// </summary>
        public void Build(BaseRewardSlot slot) { }

        public IList<Reward> GetAllRewards()
        {
            return _rewards;
        }

        public Reward.Types.Type GetRewardType()
        {
            return Reward.Types.Type.WORKER_REWARD;
        }

        public Rarity GetRarity()
        {
            return Rarity.COMMON;
        }
    }
}

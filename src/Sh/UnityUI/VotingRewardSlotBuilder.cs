/*
 * Slot builder for a single voting reward: it never merges, reports the VOTING type with COMMON
 * rarity, and passes the reward to a VoteRewardSlot.
 */
using System.Collections.Generic;
using Sh.Rewards;
using Sh.Settings;
using UnityEngine;

namespace Sh.UnityUI
{
    public class VotingRewardSlotBuilder : IRewardSlotBuilder, IRewardShortDescription
    {
        private readonly Reward _reward;
        private readonly List<Reward> _rewards;

        public VotingRewardSlotBuilder(Reward reward)
        {
            _reward = reward;
            // The one-element list lets GetAllRewards return the reward in the shared list form.
            _rewards = new List<Reward> { reward };
        }

        public bool TryMerge(IRewardSlotBuilder builder)
        {
            return false;
        }

        public void Build(BaseRewardSlot slot)
        {
            VoteRewardSlot voteSlot = slot as VoteRewardSlot;

            // Any other slot class, or null, is skipped without logging.
            if (voteSlot != null)
            {
                voteSlot.Init(_reward, GetRarity());
            }
        }

        public IList<Reward> GetAllRewards()
        {
            return _rewards;
        }

        public Reward.Types.Type GetRewardType()
        {
            return Reward.Types.Type.VOTING;
        }

        public Rarity GetRarity()
        {
            return Rarity.COMMON;
        }
    }
}

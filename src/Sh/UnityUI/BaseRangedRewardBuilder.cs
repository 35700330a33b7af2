/*
 * Base classes for builders that fill a reward slot from a chest reward with a From–To range. The
 * generic subclass stores the chest reward and narrows the untyped Build to the concrete slot
 * class, so subclasses supply only the reward type, the rarity and the typed slot setup.
 */
using System.Collections.Generic;
using Sh.Rewards;
using Sh.Settings;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI
{
    public abstract class BaseRangedRewardBuilder : IRewardSlotBuilder, IRewardShortDescription
    {
        private readonly List<Reward> _allRewards = new List<Reward>();

        /// <summary>
        /// Ranged builders never merge with another builder, so each one keeps its own slot.
        /// </summary>
        public bool TryMerge(IRewardSlotBuilder builder)
        {
            return false;
        }

        public IList<Reward> GetAllRewards()
        {
            return _allRewards;
        }

        public abstract Reward.Types.Type GetRewardType();

        public abstract Rarity GetRarity();

        public abstract void Build(BaseRewardSlot slot);
    }

    public abstract class BaseRangedRewardBuilder<TSlot, TChestReward> : BaseRangedRewardBuilder
        where TSlot : BaseRewardSlot
        where TChestReward : BaseChestReward
    {
        protected readonly TChestReward ChestReward;

        protected BaseRangedRewardBuilder(TChestReward reward)
        {
            ChestReward = reward;
        }

        public override void Build(BaseRewardSlot slot)
        {
            TSlot s = slot as TSlot;

            // A null slot, or a slot of another class, is logged and left unbuilt.
            if (s == null)
            {
                Logger.Error("Wrong slot type: " + slot);
                return;
            }

            Build(s);
        }

        protected abstract void Build(TSlot slot);
    }
}

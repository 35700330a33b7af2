/*
 * Groups chest rewards that share a chest id into one display slot, adding up their amounts and
 * keeping every source Reward. TryMerge absorbs another builder of the same chest, and Build then
 * looks the chest up in DataHelper.Chests to fill a ChestRewardSlot with the combined count.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.ServerInteraction;

namespace Sh.UnityUI
{
    class ChestRewardBuilder : IRewardSlotBuilder, IRewardShortDescription
    {
        private readonly List<Reward> _rewards;
        private readonly Sh.ServerInteraction.ChestReward _chestReward;
        /// <summary>
        /// Running total shown on the slot; it starts at this reward's Amount and grows on each
        /// merge.
        /// </summary>
        private int _count;

        public ChestRewardBuilder(Reward reward)
        {
            _rewards      = new List<Reward> { reward };
            _chestReward  = reward.GetExtension<Sh.ServerInteraction.ChestReward>(Sh.ServerInteraction.ChestReward.Ext);
            _count        = _chestReward.Amount;
        }

        public Rarity GetRarity()
        {
            var chest = DataHelper.Chests.GetChest(_chestReward.ChestId);
            return chest.Rarity;
        }

        public bool TryMerge(IRewardSlotBuilder builder)
        {
            var chestRewardBuilder = builder as ChestRewardBuilder;
            if (chestRewardBuilder == null) return false; // not chest reward

            if (_chestReward.ChestId != chestRewardBuilder._chestReward.ChestId) return false; // different chest types

            // Adds the other builder's own reward amount; for example, amounts 2 and 3 give 5.
            _count += chestRewardBuilder._chestReward.Amount;
            // Takes that builder's full list, so rewards it had already merged stay together here.
            _rewards.AddRange(builder.GetAllRewards());
            return true;
        }

        public void Build(BaseRewardSlot slot)
        {
            var slotInner = slot as ChestRewardSlot;
            var chest     = DataHelper.Chests.GetChest(_chestReward.ChestId);
            slotInner.Init(chest, _count);
        }

        public IList<Reward> GetAllRewards()
        {
            return _rewards;
        }

        public Reward.Types.Type GetRewardType()
        {
            return Reward.Types.Type.CHEST_REWARD;
        }
    }
}

/*
 * Hands a spell reward, as a whole, to a SpellRewardSlot. Spells report common rarity and never
 * merge.
 */
using System.Collections.Generic;
using Sh.Settings;


namespace Sh.UnityUI
{
    public class SpellRewardSlotBuilder : IRewardSlotBuilder, IRewardShortDescription
    {
        Reward _reward;

	    public SpellRewardSlotBuilder(Reward reward)
	    {
		    _reward = reward;
	    }

		public Rarity GetRarity()
        {
            return Rarity.COMMON;
        }

        public Reward.Types.Type GetRewardType()
        {
            return Reward.Types.Type.SPELL_REWARD;
        }

        public bool TryMerge(IRewardSlotBuilder builder)
        {
            return false;
        }

        public void Build(BaseRewardSlot slot)
        {
            var spellSlot = slot as SpellRewardSlot;
            spellSlot.Init(_reward);
        }

        public IList<Reward> GetAllRewards()
        {
            // Builds a new one-item list on every call, so callers cannot change the builder's
            // state through it.
            return new List<Reward>{_reward};
        }
    }
}

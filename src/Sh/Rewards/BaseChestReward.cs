/*
 * Base of the entries listed in a chest's content. Each entry has a reward type, an amount range
 * and sort weights, and may build a slot builder that is used both for reward slots and for
 * instantiated views. TryMerge folds another entry into this one when CanMerge allows it, adding
 * the other entry's range. Subclasses narrow CanMerge and supply Clone, the reward type and the
 * builder.
 */
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Components;
using UnityEngine;

namespace Sh.Rewards
{
    /// <summary>
    /// One entry of a chest's content list: a reward kind with the amount range it can give.
    /// Entries of the same kind merge by adding their ranges.
    /// </summary>
    public abstract class BaseChestReward
    {
        public Range range = new Range(1);

        private IRewardSlotBuilder _rangedBuilder;
        /// <summary>
        /// A separate flag is needed because the builder may be null; without it, a null result
        /// would be recreated on every call.
        /// </summary>
        private bool _rangedBuilderCreated;

        public abstract BaseChestReward Clone();

        public abstract Reward.Types.Type GetRewardType();

        public virtual int GetSortWeight()
        {
            return 0;
        }

        public virtual int GetCrusadeSortWeight()
        {
            return GetSortWeight();
        }

        public virtual bool ShouldBeSingleLineInChest()
        {
            return false;
        }

        protected virtual IRewardSlotBuilder CreateRangedBuilder()
        {
            return null;
        }

        public IRewardSlotBuilder GetRangedBuilder()
        {
            if (!_rangedBuilderCreated)
            {
                _rangedBuilder = CreateRangedBuilder();
                _rangedBuilderCreated = true;
            }

            return _rangedBuilder;
        }

        public BaseRewardSlot CreateRewardSlot(SlotVisualOptions options)
        {
            var builder = GetRangedBuilder();
            // An entry without a builder produces no slot and returns null.
            return builder == null ? null : RewardSlotGenerator.CreateSlot(builder, options);
        }

        public virtual bool CanMerge(BaseChestReward other)
        {
            return other != null && other.GetRewardType() == GetRewardType();
        }

        public bool TryMerge(BaseChestReward other)
        {
            if (!CanMerge(other))
            {
                return false;
            }

            // The other entry is left unchanged, and only this entry's range grows.
            range += other.range;
            return true;
        }

        public virtual GameObject CreateView(GameObject prefab, bool optional)
        {
            var viewInstance = Object.Instantiate(prefab);
            var slot = viewInstance.GetComponent<BaseRewardSlot>();
            var builder = GetRangedBuilder();
            // The prefab is instantiated even when no slot or builder is found, and the view is
            // then returned without a builder set.
            if (slot != null && builder != null)
            {
                slot.SetBuilder(builder);
            }

            return viewInstance;
        }

        public override string ToString()
        {
            return GetRewardType() + " " + range;
        }
    }
}

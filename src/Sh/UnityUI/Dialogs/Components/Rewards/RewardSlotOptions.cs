/*
 * Immutable options for a reward slot, started from a preset and changed through chained calls
 * that each return a copy with one value replaced. The counter type and background color are
 * optional overrides. They stay null until set, and the getters fall back to the value the caller
 * passes in.
 */
using Sh.Utils;

namespace Sh.UnityUI.Dialogs.Components.Rewards
{
    public struct RewardSlotOptions
    {
        public readonly bool IsReceived;
        public readonly RewardSlotCollection.RewardSlotType SlotType;
        public readonly bool IsShowEquipmentViewDecoratorNeeded;
        /// <summary>
        /// Null means no override; read it through GetOverriddenCounterType, not directly.
        /// </summary>
        private readonly SlotCounterType? _overriddenCounterType;
        /// <summary>
        /// Null means no override; read it through GetOverriddenBackgroundType.
        /// </summary>
        private readonly SlotColorType? _overriddenBackgroundSlotColorType;
        public readonly bool AllowDisenchant;
        
        
        /// <summary>
        /// Private, so values come only from the presets and the copy methods below, which pass
        /// along every field they do not change.
        /// </summary>
        private RewardSlotOptions(bool received, RewardSlotCollection.RewardSlotType slotType, SlotCounterType? overriddenCounterType, SlotColorType? overriddenBackgroundSlotColorType, bool isShowEquipmentViewDecoratorNeeded, bool allowDisenchant)
        {
            IsReceived = received;
            SlotType = slotType;
            _overriddenCounterType = overriddenCounterType;
            _overriddenBackgroundSlotColorType = overriddenBackgroundSlotColorType;
            IsShowEquipmentViewDecoratorNeeded = isShowEquipmentViewDecoratorNeeded;
            AllowDisenchant = allowDisenchant;
        }

        /// <summary>
        /// Not received, default slot type, no overrides, decorator shown, disenchant off.
        /// </summary>
        public static RewardSlotOptions Default => new RewardSlotOptions(false, RewardSlotCollection.RewardSlotType.DefaultSlot, null, null, true, false);

        /// <summary>
        /// Same as Default but forces a full-bottom golden counter and the inventory background.
        /// </summary>
        public static RewardSlotOptions CrusadeBattle => new RewardSlotOptions(false, RewardSlotCollection.RewardSlotType.DefaultSlot, SlotCounterType.FullBottomGolden, SlotColorType.Inventory, true, false);

        /// <summary>
        /// Same counter as CrusadeBattle, but with the reward background.
        /// </summary>
        public static RewardSlotOptions GemstoneChests => new RewardSlotOptions(false, RewardSlotCollection.RewardSlotType.DefaultSlot, SlotCounterType.FullBottomGolden, SlotColorType.Reward, true, false);

        /// <summary>
        /// Returns a new value and leaves the receiver unchanged, so the caller must keep the
        /// result, for example options = options.SetReceived(true).
        /// </summary>
        public RewardSlotOptions SetReceived(bool value)
        {
            return new RewardSlotOptions(value, SlotType, _overriddenCounterType, _overriddenBackgroundSlotColorType, IsShowEquipmentViewDecoratorNeeded, AllowDisenchant);
        }

        public RewardSlotOptions SetSlotType(RewardSlotCollection.RewardSlotType value)
        {
            return new RewardSlotOptions(IsReceived, value, _overriddenCounterType, _overriddenBackgroundSlotColorType, IsShowEquipmentViewDecoratorNeeded, AllowDisenchant);
        }

        public RewardSlotOptions SetShowEquipmentViewDecorator(bool isShowNeeded)
        {
            return new RewardSlotOptions(IsReceived, SlotType, _overriddenCounterType, _overriddenBackgroundSlotColorType, isShowNeeded, AllowDisenchant);
        }

        public RewardSlotOptions OverrideCounterType(SlotCounterType value)
        {
            return new RewardSlotOptions(IsReceived, SlotType, value, _overriddenBackgroundSlotColorType, IsShowEquipmentViewDecoratorNeeded, AllowDisenchant);
        }

        public RewardSlotOptions OverrideBackgroundType(SlotColorType value)
        {
            return new RewardSlotOptions(IsReceived, SlotType, _overriddenCounterType, value, IsShowEquipmentViewDecoratorNeeded, AllowDisenchant);
        }

        public RewardSlotOptions SetAllowDisenchant(bool value)
        {
            return new RewardSlotOptions(IsReceived, SlotType, _overriddenCounterType, _overriddenBackgroundSlotColorType, IsShowEquipmentViewDecoratorNeeded, value);
        }

        /// <summary>
        /// Returns the override when one is set, otherwise the source. For example, with no
        /// override and source TopLeftWhite, the result is TopLeftWhite.
        /// </summary>
        public SlotCounterType GetOverriddenCounterType(SlotCounterType source)
        {
            return _overriddenCounterType ?? source;
        }

        /// <summary>
        /// Same fallback as the counter: a null override yields the source color.
        /// </summary>
        public SlotColorType GetOverriddenBackgroundType(SlotColorType source)
        {
            return _overriddenBackgroundSlotColorType ?? source;
        }
    }
}

/*
 * Holds how a reward or item slot should look: a bitmask of SlotFlags plus the back resource, slot
 * type, optional counter and colour overrides, flash scale and name options. Instances are
 * immutable. Every Set, Override and SetFlag call returns a new object with one value changed and
 * all others copied, so calls can be chained from a preset. The static presets are properties, so
 * each read builds a fresh instance. The flag properties and NotOverrideBack only read the stored
 * values.
 */
namespace Sh.UnityUI.Dialogs.Components {
	public class SlotVisualOptions {
		/// <summary>
		/// Bitmask of SlotFlags values; it is changed only through EnableFlags and DisableFlags,
		/// which leave the other bits as they are.
		/// </summary>
		private readonly int _flags;

		public readonly RewardSlotCollection.RewardSlotType SlotType;
		/// <summary>
		/// Null means no override: GetOverriddenCounterType then returns the caller's own value,
		/// and SlotColorType returns null.
		/// </summary>
		private readonly Rewards.SlotCounterType? _overriddenCounterType;
		private readonly Utils.SlotColorType? _slotColorType;
		public  readonly SlotBackResource BackResource;
		public readonly float FlashScale;
		public readonly bool IsShowNameNeeded;
		public readonly bool NeedShowCustomName;

		private SlotVisualOptions(int flags, SlotBackResource back, RewardSlotCollection.RewardSlotType slotType,
				Rewards.SlotCounterType? counterType, Utils.SlotColorType? slotColorType, float flashScale, bool showNameNeeded, bool customName) {
			this._flags = flags;
			this.BackResource = back;
			this.SlotType = slotType;
			this._overriddenCounterType = counterType;
			this._slotColorType = slotColorType;
			this.FlashScale = flashScale;
			this.IsShowNameNeeded = showNameNeeded;
			this.NeedShowCustomName = customName;
		}

		public Utils.SlotColorType? SlotColorType => this._slotColorType;

		/// <summary>
		/// Sets only SHOW_EQUIPMENT_VIEW_DECORATOR and not DEFAULT, so IsDefault is false for this
		/// preset unless SetFlag adds that flag.
		/// </summary>
		public static SlotVisualOptions Default => new SlotVisualOptions(
				(int) SlotFlags.SHOW_EQUIPMENT_VIEW_DECORATOR,
				SlotBackResource.NonConvex,
				RewardSlotCollection.RewardSlotType.DefaultSlot,
				null,
				null,
				1.0f,
				true,
				false);

		public static SlotVisualOptions CrusadeBattle => new SlotVisualOptions(
				(int) SlotFlags.SHOW_EQUIPMENT_VIEW_DECORATOR,
				SlotBackResource.NonConvex,
				RewardSlotCollection.RewardSlotType.DefaultSlot,
				Rewards.SlotCounterType.FullBottomGolden,
				Utils.SlotColorType.Inventory,
				0.7f,
				true,
				false);

		public static SlotVisualOptions GemstoneChests => new SlotVisualOptions(
				(int) SlotFlags.SHOW_EQUIPMENT_VIEW_DECORATOR,
				SlotBackResource.Convex,
				RewardSlotCollection.RewardSlotType.DefaultSlot,
				Rewards.SlotCounterType.FullBottomGolden,
				Utils.SlotColorType.Reward,
				1.0f,
				true,
				false);

		public static SlotVisualOptions GemstoneFactory => new SlotVisualOptions(
				(int) SlotFlags.SHOW_EQUIPMENT_VIEW_DECORATOR,
				SlotBackResource.Convex,
				RewardSlotCollection.RewardSlotType.DefaultSlot,
				Rewards.SlotCounterType.FullBottomGolden,
				Utils.SlotColorType.Reward,
				1.0f,
				true,
				false);
		/// <summary>
		/// Chained from Default, so it gets Convex, the Reward colour and the FullBottomGolden
		/// counter. It ends with the same values as GemstoneChests, and CollectionMainReward is
		/// built the same way.
		/// </summary>
		public static SlotVisualOptions CommanderPathReward =>
				Default.SetBackResource(SlotBackResource.Convex).
						OverrideBackgroundType(Utils.SlotColorType.Reward).
						OverrideCounterType(Rewards.SlotCounterType.FullBottomGolden);
		public static SlotVisualOptions CollectionMainReward =>
				Default.SetBackResource(SlotBackResource.Convex).
						OverrideBackgroundType(Utils.SlotColorType.Reward).
						OverrideCounterType(Rewards.SlotCounterType.FullBottomGolden);

		/// <summary>
		/// Flags are 0, so every flag property is false, including ShowEquipmentViewDecorator; with
		/// no counter override, the caller's counter type is kept.
		/// </summary>
		public static SlotVisualOptions CommanderPathRandomEquipment => new SlotVisualOptions(
				0,
				SlotBackResource.Convex,
				RewardSlotCollection.RewardSlotType.DefaultSlot,
				null,
				Utils.SlotColorType.Reward,
				1.0f,
				true,
				false);

		/// <summary>
		/// Each flag property is true when its bit is set in _flags, whatever the other bits hold.
		/// </summary>
		public bool DisenchantAllowed => (this._flags & (int) SlotFlags.ALLOW_DISENCHANT) > 0;
		/// <summary>
		/// Depends only on the back resource and slot type, not on flags. Default (NonConvex,
		/// DefaultSlot) gives true, GemstoneChests (Convex) gives false, and any PremiumSlot gives
		/// false.
		/// </summary>
		public bool ShowFlash => this.BackResource == SlotBackResource.NonConvex && this.SlotType != RewardSlotCollection.RewardSlotType.PremiumSlot;
		public bool ShowEquipmentViewDecorator => (this._flags & (int) SlotFlags.SHOW_EQUIPMENT_VIEW_DECORATOR) > 0;
		public bool WithEmboss => (this._flags & (int) SlotFlags.WITH_EMBOSS) > 0;
		public bool DoNotProcessClicks => (this._flags & (int) SlotFlags.DO_NOT_PROCESS_CLICKS) > 0;
		public bool IsDefault => (this._flags & (int) SlotFlags.DEFAULT) > 0;

		private SlotVisualOptions EnableFlags(int flags) =>
				new SlotVisualOptions(
						this._flags | flags,
						this.BackResource,
						this.SlotType,
						this._overriddenCounterType,
						this._slotColorType,
						this.FlashScale,
						this.IsShowNameNeeded,
						this.NeedShowCustomName);

		private SlotVisualOptions DisableFlags(int flags) =>
				new SlotVisualOptions(
						this._flags & ~flags,
						this.BackResource,
						this.SlotType,
						this._overriddenCounterType,
						this._slotColorType,
						this.FlashScale,
						this.IsShowNameNeeded,
						this.NeedShowCustomName);

		/// <summary>
		/// True ORs the bit in and false clears it with AND NOT. Example: Default with
		/// SetFlag(ALLOW_DISENCHANT, true) keeps the decorator bit and adds disenchanting. Clearing
		/// a bit that is not set changes nothing.
		/// </summary>
		public SlotVisualOptions SetFlag(SlotFlags type, bool value) => value ? this.EnableFlags((int) type) : this.DisableFlags((int) type);

		/// <summary>
		/// Example: Default has no override, so a passed value comes back unchanged; CrusadeBattle
		/// returns FullBottomGolden for any input.
		/// </summary>
		public Rewards.SlotCounterType GetOverriddenCounterType(Rewards.SlotCounterType source) => this._overriddenCounterType ?? source;

		public SlotVisualOptions OverrideCounterType(Rewards.SlotCounterType value) =>
				new SlotVisualOptions(
						this._flags,
						this.BackResource,
						this.SlotType,
						value,
						this._slotColorType,
						this.FlashScale,
						this.IsShowNameNeeded,
						this.NeedShowCustomName);
		public SlotVisualOptions OverrideBackgroundType(Utils.SlotColorType value) =>
				new SlotVisualOptions(
						this._flags,
						this.BackResource,
						this.SlotType,
						this._overriddenCounterType,
						value,
						this.FlashScale,
						this.IsShowNameNeeded,
						this.NeedShowCustomName);
		public SlotVisualOptions SetSlotType(RewardSlotCollection.RewardSlotType type) =>
				new SlotVisualOptions(
						this._flags,
						this.BackResource,
						type,
						this._overriddenCounterType,
						this._slotColorType,
						this.FlashScale,
						this.IsShowNameNeeded,
						this.NeedShowCustomName);

		public SlotVisualOptions SetBackResource(SlotBackResource backResource) =>
				new SlotVisualOptions(
						this._flags,
						backResource,
						this.SlotType,
						this._overriddenCounterType,
						this._slotColorType,
						this.FlashScale,
						this.IsShowNameNeeded,
						this.NeedShowCustomName);

		public SlotVisualOptions SetFlashScale(float flashScale) =>
				new SlotVisualOptions(
						this._flags,
						this.BackResource,
						this.SlotType,
						this._overriddenCounterType,
						this._slotColorType,
						flashScale,
						this.IsShowNameNeeded,
						this.NeedShowCustomName);

		public SlotVisualOptions SetShowNameNeeded(bool showNameNeeded) =>
				new SlotVisualOptions(
						this._flags,
						this.BackResource,
						this.SlotType,
						this._overriddenCounterType,
						this._slotColorType,
						this.FlashScale,
						showNameNeeded,
						this.NeedShowCustomName);

		public SlotVisualOptions SetNeedCusomName(bool customName) =>
				new SlotVisualOptions(
						this._flags,
						this.BackResource,
						this.SlotType,
						this._overriddenCounterType,
						this._slotColorType,
						this.FlashScale,
						this.IsShowNameNeeded,
						customName);

		/// <summary>
		/// A premium slot type counts as not overriding the back even without the NOT_OVERRIDE_BACK
		/// flag.
		/// </summary>
		public bool NotOverrideBack() => (this._flags & (int) SlotFlags.NOT_OVERRIDE_BACK) > 0 || this.SlotType == RewardSlotCollection.RewardSlotType.PremiumSlot;
	}
}

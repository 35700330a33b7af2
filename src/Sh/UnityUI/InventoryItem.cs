/*
 * A Unity UI slot that shows one inventory or equipment item, or an empty placeholder, and routes
 * clicks and drags for it. Each SetSlot overload or RemoveItem stores the item, picks a refresh
 * adapter and calls Refresh, which reads from that adapter the icon, color, rarity background,
 * stack count, restrictions and decorator views. Awake must run first: it records the default icon
 * size and position that later refreshes restore, builds a per-slot decorator cache, and in a
 * normal location subscribes to storage replacement events that OnDestroy removes. On pointer-up,
 * after its guards, a custom handler, the item's own click or an empty-slot handler runs, and the
 * drag callbacks pair start and end sounds.
 */
using Sh.Audio;
using Sh.Storage;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using Sh.Utils.Log;
using System;
using Sh.Settings;
using Sh.Units;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI
{
    public class InventoryItem : DragItemBase
    {
        /// <summary>
        /// Set in the inspector, but Refresh overwrites it with the adapter's type whenever the
        /// slot has an item. For an empty slot, GetEquipmentType reports this inspector value or
        /// the last type shown.
        /// </summary>
        [SerializeField]
        EquipmentType inventoryitemType;
        [SerializeField]
        Image emptyIcon = null;
        [SerializeField]
        GameObject _throbber = null;
        [SerializeField]
        Image icon = null;

        /// <summary>
        /// Marks a slot that shows a unit's worn equipment. It switches on restriction checks and
        /// turns off the "new" glow. SetEquipmentOnUnit only sets it to true, and nothing in this
        /// class sets it back to false.
        /// </summary>
        [SerializeField]
        bool itemOnUnit;
        [SerializeField]
        Text idLabel;
        [SerializeField]
        Image _countBack;
        [SerializeField]
        Text _countText;

        [SerializeField]
        bool _notClickable;
        [SerializeField]
        Image _background;
        [SerializeField]
        Image _backgroundGlow;
        [SerializeField]
        Image _newGlowImage;
        [SerializeField]
        RectTransform _newEquipmentRect;
        [SerializeField]
        RectTransform _openChestRect;
        /// <summary>
        /// Shown together when the unit fails the item's restrictions. EnableUselessElements walks
        /// this array without a null check, so the inspector must assign it for slots on a unit.
        /// </summary>
        [SerializeField]
        RectTransform[] _uselessElements;
        [SerializeField]
        Image _uselessItemIcon;
        [SerializeField]
        RectTransform _customContentsTransform;
        [SerializeField]
        Mask _contentMask;
        [SerializeField]
        Image _contentMaskImage;

        /// <summary>
        /// Drives click routing, dragging and the "new" state. It stays null for template slots, so
        /// those act as empty in those paths even while they show an icon.
        /// </summary>
        StoredItem _storedItem;

        /// <summary>
        /// Supplies everything Refresh displays. Null, or reporting IsEmpty, makes Refresh take the
        /// empty-slot path.
        /// </summary>
        IInventoryItemRefreshAdapter _refreshAdapter;

        bool _locked = false;
        bool _isAccessory = false;
        /// <summary>
        /// Captured in Awake before any refresh changes the icon, so each refresh scales or
        /// restores from the prefab's original values.
        /// </summary>
        Vector2 _defaultIconSizeDelta;
        Vector2 _defaultIconAnchoredPosition;

        [Serializable]
        enum EquipmentType
        {
            None = 0,
            Weapon = 1,
            Armor = 2,
            Supply1 = 3,
            Supply2 = 4,
            Supply3 = 5
        }

        public Unit Unit { get; set; }

        public StoredItem StoredItem
        {
            get { return _storedItem; }
            // When a different item object arrives, the wear-best animation is rebound and frozen
            // at speed 0, which drops any running highlight. This only happens after
            // PlayWearBestEquipmentsAnimation has fetched the Animator; before that the field is
            // null and nothing is reset.
            private set
            {
                if (_wearBestEquipmentAnimator != null && !ReferenceEquals(_storedItem, value))
                {
                    _wearBestEquipmentAnimator.Rebind();
                    _wearBestEquipmentAnimator.speed = 0;
                    _wearBestEquipmentAnimator.Play(WearBestEquipmentAnimationName);
                }

                _storedItem = value;
            }
        }

        public delegate void OnInventoryItemClicked(InventoryItem item);

        OnInventoryItemClicked _emptySlotClickHandler = null;
        OnInventoryItemClicked _customClickHandler = null;
        int _requiredStatValue;

        InventoryItemSlotOptions _options = InventoryItemSlotOptions.Default;
        public InventoryItemSlotOptions Options {
            get { return _options; }
            // Refreshes at once, so it must not be set before Awake has created
            // _decoratorProvider.
            set {
                _options = value;
                Refresh();
            }
        }
        public bool FromStorage { get; private set; }
        public Inventory.InventoryItemIndex InventoryItemIndex { get; private set; }

        const string WearBestEquipmentAnimationName = "WearBestEquipment";

        /// <summary>
        /// Maps the inspector enum one-to-one onto the settings enum. A value outside the six cases
        /// is logged and becomes UNKNOWN_EQUIPMENT.
        /// </summary>
        static Settings.EquipmentType ToServerEnum(EquipmentType type)
        {
            switch (type)
            {
                case EquipmentType.None: return Settings.EquipmentType.UNKNOWN_EQUIPMENT;
                case EquipmentType.Weapon: return Settings.EquipmentType.WEAPON_EQUIPMENT;
                case EquipmentType.Armor: return Settings.EquipmentType.ARMOR_EQUIPMENT;
                case EquipmentType.Supply1: return Settings.EquipmentType.SUPPLY_EQUIPMENT_1;
                case EquipmentType.Supply2: return Settings.EquipmentType.SUPPLY_EQUIPMENT_2;
                case EquipmentType.Supply3: return Settings.EquipmentType.SUPPLY_EQUIPMENT_3;
                default:
                    Logger.Error("EquipmentTypeHelper.ToServerEnum wrong type " + type);
                    break;
            }
            return Settings.EquipmentType.UNKNOWN_EQUIPMENT;
        }

        /// <summary>
        /// The reverse mapping. An unrecognized settings value is logged and becomes None.
        /// </summary>
        static EquipmentType FromServerEnum(Settings.EquipmentType type)
        {
            switch (type)
            {
                case Settings.EquipmentType.UNKNOWN_EQUIPMENT: return EquipmentType.None;
                case Settings.EquipmentType.WEAPON_EQUIPMENT: return EquipmentType.Weapon;
                case Settings.EquipmentType.ARMOR_EQUIPMENT: return EquipmentType.Armor;
                case Settings.EquipmentType.SUPPLY_EQUIPMENT_1: return EquipmentType.Supply1;
                case Settings.EquipmentType.SUPPLY_EQUIPMENT_2: return EquipmentType.Supply2;
                case Settings.EquipmentType.SUPPLY_EQUIPMENT_3: return EquipmentType.Supply3;
                default:
                    Logger.Error("EquipmentTypeHelper.FromServerEnum wrong type " + type);
                    break;
            }
            return EquipmentType.None;
        }

        public bool IsEmpty()
        {
            return StoredItem == null;
        }

        public Settings.EquipmentType GetEquipmentType()
        {
            return ToServerEnum(inventoryitemType);
        }

        bool _copiedOnDrag = false;

        public void SetEquipmentOnUnit()
        {
            itemOnUnit = true;
        }

        public bool IsEquipmentOnUnit()
        {
            return itemOnUnit;
        }

        /// <summary>
        /// Handler for storage item-replaced events. Each slot receives every event, so the
        /// reference check ignores those about other items. Unlike SetSlot, the new adapter always
        /// gets Unit, whether or not the item is worn.
        /// </summary>
        public void RefreshWithStoredItem(StoredItem initialItem, StoredItem updatedItem)
        {
            if (!ReferenceEquals(StoredItem, initialItem))
            {
                return;
            }

            StoredItem = updatedItem;
            _refreshAdapter = new InventoryItemStoredItemRefreshAdapter(StoredItem, Unit);
            
            Refresh();
        }

        /// <summary>
        /// Rebuilds the whole view from _refreshAdapter. It first hides decorators, the content
        /// mask and the throbber, so that state left from the previous item never survives. Any
        /// adapter may re-enable them later.
        /// </summary>
        void Refresh()
        {
            _decoratorProvider.Hide();
            SetContentMaskEnabled(false);
            
            if (_throbber != null)
            {
                _throbber.SetActive(false);
            }

            if (_refreshAdapter != null && !_refreshAdapter.IsEmpty())
            {
                emptyIcon.gameObject.SetActive(false);
                inventoryitemType = FromServerEnum(_refreshAdapter.GetEquipmentType());
                icon.gameObject.SetActive(true);

                // When the adapter starts an async load (it returns true), the icon is nudged to a
                // fixed (0, 4) offset. Otherwise the icon is applied right away and put back at
                // its default position.
                if (!_refreshAdapter.TryLoadIconAsync(icon, _throbber))
                {
                    icon.enabled = true;
                    var iconApplier = _refreshAdapter.GetIconApplier();
                    iconApplier.Apply(icon);

                    icon.rectTransform.anchoredPosition = _defaultIconAnchoredPosition;
                }
                else
                {
                    icon.rectTransform.anchoredPosition = new Vector2(0, 4);
                }

                if (_refreshAdapter.HasColor())
                {
                    icon.material = Main.Instance.MaterialsCollection.ColoredIconMaterial;
                    icon.color = _refreshAdapter.GetColor();
                }
                else
                {
                    icon.material = Main.Instance.MaterialsCollection.DefaultUIMaterial;
                    icon.color = Color.white;
                }

                // Every filled slot starts from the Inventory background. A stored item may then
                // change the options, while template slots (with StoredItem null) keep the
                // defaults.
                var slotVisualOptions = SlotVisualOptions.Default
                    .OverrideBackgroundType(SlotColorType.Inventory);
                if (StoredItem != null)
                {
                    slotVisualOptions = StoredItem.DecorateSlot(slotVisualOptions);   
                }

                var decorateElements = new SlotDecorateElements(
                    background: _background,
                    glow: _newGlowImage,
                    labelSprite: _newEquipmentRect != null ? _newEquipmentRect.GetComponent<Image>() : null);

                SlotBackgroundDecorator.Decorate(decorateElements, slotVisualOptions, _refreshAdapter.GetRarity());  

                // Weapons are drawn 12% larger than the default. For example, a 100×100 default
                // becomes 112×112. Every other type lets the adapter choose a size, starting from
                // the default.
                if(inventoryitemType == EquipmentType.Weapon)
                {
                    icon.rectTransform.sizeDelta = _defaultIconSizeDelta * 1.12f;
                }
                else
                {
                    var iconRectTransform = icon.rectTransform;
                    var newSizeDelta = _refreshAdapter.OverrideSizeDelta(_defaultIconSizeDelta);
                    icon.rectTransform.sizeDelta = newSizeDelta;
                    iconRectTransform.sizeDelta = newSizeDelta;
                }

                if (_openChestRect != null)
                {
                    _openChestRect.gameObject.SetActive(_refreshAdapter.IsChest());
                }

                // The badge needs stack display and more than one item: a stack of 1 hides it, and
                // a stack of 5 shows "5". Slots without a badge skip this entirely.
                if (_refreshAdapter.ShouldDisplayAsStack() && _refreshAdapter.GetCount() > 1 && _countBack != null)
                {
                    _countBack.gameObject.SetActive(true);
                    _countText.text = StringUtils.FormatInt(_refreshAdapter.GetCount());
                }
                else if (_countBack != null)
                {
                    _countBack.gameObject.SetActive(false);
                }

                // Restrictions are checked only for worn equipment with a known unit. Each such
                // refresh first hides the warning elements, so a passing check clears an earlier
                // failure.
                if (itemOnUnit && Unit != null)
                {
                    EnableUselessElements(false);
                    var restrictions = _refreshAdapter.GetRestrictions();
                    if (restrictions != null)
                    {
                        var collection = new Restrictions.RestrictionsCollection(restrictions);
                        var context = new Restrictions.Context.UnitRestrictionContext(Unit);
                        var isUseless = !collection.Check(context);
                        EnableUselessElements(isUseless);
                        // Runs after the size and position steps above, so the replacement icon
                        // copies the final sprite, size and position while the normal icon is
                        // hidden.
                        if (isUseless && _uselessItemIcon != null)
                        {
                            icon.gameObject.SetActive(false);
                            _uselessItemIcon.sprite = icon.sprite;
                            _uselessItemIcon.rectTransform.sizeDelta = icon.rectTransform.sizeDelta;
                            _uselessItemIcon.rectTransform.anchoredPosition = icon.rectTransform.anchoredPosition;
                        }
                    }
                }

                // Decorators come last, so they can override mask and content state that was set
                // earlier in this pass.
                if (_decoratorProvider.CanProvide())
                {
                    _refreshAdapter.ProvideDecorators(_decoratorProvider, Options);
                }
            }
            else
            {
                if (_countBack != null)
                {
                    _countBack.gameObject.SetActive(false);
                }
                emptyIcon.gameObject.SetActive(true);
                icon.gameObject.SetActive(false);
                if (_background != null)
                {
                    // Empty slots add the DEFAULT flag and pass no rarity, so the background
                    // decorator draws a plain slot.
                    var slotVisualOptions = SlotVisualOptions.Default
                        .OverrideBackgroundType(SlotColorType.Inventory)
                        .SetFlag(SlotFlags.DEFAULT, true);
                    if (StoredItem != null)
                    {
                        slotVisualOptions = StoredItem.DecorateSlot(slotVisualOptions);
                    }

                    var decorateElements = new SlotDecorateElements(
                        background: _background,
                        glow: _newGlowImage,
                        labelSprite: _newEquipmentRect != null ? _newEquipmentRect.GetComponent<Image>() : null);

                    SlotBackgroundDecorator.Decorate(decorateElements, slotVisualOptions, null);
                }

                if (itemOnUnit)
                {
                    EnableUselessElements(false);
                }
            }

            if (_backgroundGlow != null)
            {
                // Based on StoredItem and not on the adapter, so template slots (with StoredItem
                // null) also show this glow.
                _backgroundGlow.gameObject.SetActive(StoredItem == null);
            }

            idLabel.gameObject.SetActive(false);

            RefreshReviewedState();
        }

        /// <summary>
        /// Public so that it can update only the "new" markers after an item has been viewed,
        /// without a full refresh. An item counts as new only when it is not on a unit and reports
        /// IsNewItem.
        /// </summary>
        public void RefreshReviewedState()
        {
            var isNew = !itemOnUnit && StoredItem != null && StoredItem.IsNewItem();
            if (_newGlowImage != null)
            {
                _newGlowImage.gameObject.SetActive(isNew);
            }
            if (_newEquipmentRect != null)
            {
                _newEquipmentRect.gameObject.SetActive(isNew);
            }
        }

        /// <summary>
        /// The null check lets this run even if Awake never created the provider.
        /// </summary>
        public void Clear()
        {
            if (_decoratorProvider != null)
            {
                _decoratorProvider.Hide();
            }
        }

        void EnableUselessElements(bool enable)
        {
            foreach (var element in _uselessElements)
            {
                element.gameObject.SetActive(enable);
            }
        }

        /// <summary>
        /// True only for StoredEquipment with an invalid storage index that matches, by type and
        /// entry, what Unit currently wears. Any other case returns false, including a null Unit.
        /// </summary>
        bool IsStoredEquipmentFromUnit()
        {
            if (Unit == null)
            {
                return false;
            }

            var equipment = StoredItem as StoredEquipment;
            if (equipment == null)
            {
                return false;
            }

            if (equipment.Index != StoredItemIndex.Invalid)
            {
                return false;
            }

            return Unit.GetEquipmentContainer().HasEquipment(equipment.GetEquipmentType()) &&
                Equals(Unit.GetEquipmentContainer().GetEquipment(equipment.GetEquipmentType()).EquipmentEntry, equipment.Entry);
        }

        /// <summary>
        /// StoredItem must be assigned before IsStoredEquipmentFromUnit runs, because that check
        /// reads it. The adapter gets the unit only for equipment the unit is wearing.
        /// </summary>
        public void SetSlot(StoredItem slot, bool fromStorage)
        {
            StoredItem = slot;
            FromStorage = fromStorage;
            _refreshAdapter = new InventoryItemStoredItemRefreshAdapter(StoredItem, IsStoredEquipmentFromUnit() ? Unit : null);

            Refresh();
        }

        /// <summary>
        /// Same as the overload above, but it also records the inventory index and lets the item
        /// build its own adapter. Because of that, slot must not be null here.
        /// </summary>
        public void SetSlot(StoredItem slot, bool fromStorage, Inventory.InventoryItemIndex itemIndex)
        {
            StoredItem = slot;
            FromStorage = fromStorage;
            InventoryItemIndex = itemIndex;
            _refreshAdapter = StoredItem.CreatereViewRefreshAdapter(IsStoredEquipmentFromUnit() ? Unit : null);

            Refresh();
        }

        /// <summary>
        /// Shows the unit's candidate equipment. It writes CanChangeStoredItem onto that item
        /// object itself, and the adapter always receives the slot's unit. The Unit property is
        /// left unchanged.
        /// </summary>
        public void SetSlot(UnitEquipment slot, bool isCanChangeStoredItem)
        {
            StoredItem = slot.StoredEquipmentCandidate;
            StoredItem.CanChangeStoredItem = isCanChangeStoredItem;
            _refreshAdapter = new InventoryItemStoredItemRefreshAdapter(StoredItem, slot.Unit);

            Refresh();
        }

        /// <summary>
        /// Template slots have no StoredItem, so they cannot be dragged or clicked through an item,
        /// and they never show as new.
        /// </summary>
        public void SetSlot(EquipmentTemplate equipmentTemplate)
        {
            StoredItem = null;
            _refreshAdapter = new InventoryItemEquipmentTemplateRefreshAdapter(equipmentTemplate);

            Refresh();
        }

        public void RemoveItem()
        {
            StoredItem = null;
            _refreshAdapter = null;

            Refresh();
        }

        /// <summary>
        /// Setting _notClickable makes OnPointerUp return before any handler or sound.
        /// </summary>
        public void SetInteractable(bool interactable)
        {
            _notClickable = !interactable;

            var button = GetComponent<Button>();
            if (button != null)
            {
                button.enabled = false;
            }

            SetDraggable(false);
        }

        /// <summary>
        /// The default icon values are read here, before the first Refresh, and each slot gets its
        /// own cache over the shared content factory, so decorator views are not shared between
        /// slots.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            _defaultIconSizeDelta = icon.rectTransform.sizeDelta;
            _defaultIconAnchoredPosition = icon.rectTransform.anchoredPosition;

            var cachedDecoratorFactory = new CachedInventoryItemContentFactory(Main.Instance.SpriteStorages.InventoryItemContents);
            _decoratorProvider = new InventoryItemDecoratorProvider(this , cachedDecoratorFactory, _customContentsTransform);

            // The subscription is made only in a normal location with a live Game. OnDestroy
            // repeats the same condition to unsubscribe.
            if (Game.Instance != null && Game.IsOurNormalLocation())
            {
                Game.Instance.Location.Storage.OnItemReplaced += RefreshWithStoredItem;
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (Game.Instance != null && Game.IsOurNormalLocation())
            {
                Game.Instance.Location.Storage.OnItemReplaced -= RefreshWithStoredItem;
            }
        }

        /// <summary>
        /// The guards run in this order: tutorial filter, drag release, then the non-clickable
        /// flag. The click sound plays only when all of them pass.
        /// </summary>
        public override void OnPointerUp(PointerEventData eventData)
        {
            base.OnPointerUp(eventData);

            if (!Tutorial.TutorialViewInputFilter.IsUiAllowed(gameObject))
            {
                return;
            }

            if (eventData.dragging)
            {
                return;
            }

            if (_notClickable)
            {
                return;
            }

            if (_isAccessory)
            {
                ManageAccessoryClick();
            }
            else
            {
                ApplyClick();
            }

            Main.Instance.Audio.PlaySound(SoundIds.Click, 1);
        }

        /// <summary>
        /// A locked accessory slot in a normal location shows the required-value tooltip in place
        /// of a click. Outside a normal location, a locked slot still handles the click.
        /// </summary>
        void ManageAccessoryClick()
        {
            if (_locked && Game.IsOurNormalLocation())
            {
                ShowTooltip();
            }
            else
            {
                ApplyClick();
            }
        }

        /// <summary>
        /// Only one handler runs, by priority: the custom handler, then the item's own OnClick,
        /// then the empty-slot handler only when there is no item.
        /// </summary>
        void ApplyClick()
        {
            if (_customClickHandler != null)
            {
                _customClickHandler(this);
            }
            else if (StoredItem != null)
            {
                StoredItem.OnClick(this);
            }
            else if (_emptySlotClickHandler != null)
            {
                _emptySlotClickHandler(this);
            }
        }

        /// <summary>
        /// This flag records that the base class created a dragged copy. OnBeginDrag plays the
        /// start sound only when it is set, and OnEndDrag clears it after the end sound.
        /// </summary>
        protected override DragItemBase GetDraggedObject()
        {
            _copiedOnDrag = true;

            return base.GetDraggedObject();
        }

        void ShowTooltip()
        {
            var tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(
                GetComponentInParent<GuiBase>(),
                transform.position);

            // Inserts the stat value stored by SetAccessoryState into the localized locked-slot
            // message.
            tooltip.Init(Localization.Get("LID.LockedSupplySlot", _requiredStatValue), SimpleTooltip.ArrowPointing.Down, SimpleTooltip.Background.Transparent);
        }

        /// <summary>
        /// Empty slots never start a drag, and neither do slots whose unit is queued or is a child.
        /// </summary>
        public override void OnBeginDrag(PointerEventData eventData)
        {
            if (IsEmpty())
            {
                return;
            }

            if (Unit != null && (Unit.InQueue || Unit.IsChild()))
            {
                return;
            }
            base.OnBeginDrag(eventData);

            if (_copiedOnDrag)
            {
                Main.Instance.Audio.PlaySound(SoundIds.UI_DropItem_Start, 1);
            }
        }

        public override void OnEndDrag(PointerEventData eventData)
        {
            base.OnEndDrag(eventData);

            if (_copiedOnDrag)
            {
                Main.Instance.Audio.PlaySound(SoundIds.UI_DropItem_End, 1);
                _copiedOnDrag = false;
            }
        }

        /// <summary>
        /// A closed slot cannot also be accepted, so that combination throws. Otherwise the slot
        /// becomes an accessory, locked when it is not open.
        /// </summary>
        public void SetAccessoryState(bool open, bool slotAccepted, int requiredValue)
        {
            if (!open && slotAccepted)
            {
                throw new Exception("illegalState for accessory Slot!");
            }

            _isAccessory = true;
            _locked = !open;
            _requiredStatValue = requiredValue;
        }

        /// <summary>
        /// Created in Awake. Refresh uses it without a null check, so Refresh must not run earlier.
        /// </summary>
        InventoryItemDecoratorProvider _decoratorProvider;

        Animator _wearBestEquipmentAnimator;

        public StoredEquipment TryGetEquipment()
        {
            return StoredItem as StoredEquipment;
        }

        /// <summary>
        /// Looks up the Animator once and caches it. Rebind plus speed 1 restarts the clip from the
        /// start; the StoredItem setter later freezes it again with speed 0.
        /// </summary>
        public void PlayWearBestEquipmentsAnimation()
        {
            var wearBestEquipmentAnimator = _wearBestEquipmentAnimator ?? (_wearBestEquipmentAnimator = GetComponent<Animator>());
            if (wearBestEquipmentAnimator == null)
            {
                Logger.Error("Animator component not found!");
                return;
            }

            wearBestEquipmentAnimator.Rebind();
            wearBestEquipmentAnimator.speed = 1;
            wearBestEquipmentAnimator.Play(WearBestEquipmentAnimationName);
        }

        /// <summary>
        /// Does nothing unless both the mask and its image are assigned. Refresh turns the mask off
        /// each time, and decorators can turn it back on.
        /// </summary>
        public void SetContentMaskEnabled(bool enable)
        {
            if (_contentMask == null || _contentMaskImage == null)
            {
                return;
            }

            _contentMask.enabled = enable;
            _contentMaskImage.enabled = enable;
        }

        public void SetEmptySlotClickHandler(OnInventoryItemClicked callback)
        {
            _emptySlotClickHandler = callback;
        }

        public void SetCustomClickHandler(OnInventoryItemClicked callback)
        {
            _customClickHandler = callback;
        }
    }
}

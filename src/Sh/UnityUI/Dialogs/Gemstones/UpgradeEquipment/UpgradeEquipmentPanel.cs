/*
 * Drives a panel where the player picks a piece of equipment that has gemstone slots, taken from a
 * unit or from storage, places gemstones into its slots and pays to insert them. Init rebuilds
 * everything: it resets the slots, splits gem-slotted equipment into weapon, armor and accessory
 * carousel rows, then shows the weapon tab. Selecting equipment fills the slot views from its slot
 * types and already-inserted gems, then switches to the gemstone tab. Chosen gems are marked
 * Selected and wait in free matching slots until the insert button charges resources, sends the
 * request, updates storage and re-runs Init. Gems already inside the equipment leave only through
 * the extraction dialog, after which the pending choices are put back by slot index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.Audio;
using Sh.Checkers;
using Sh.Rooms.Gemstomes;
using Sh.ServerInteraction;
using static Sh.Settings.Resources.Types;
using Sh.Storage;
using Sh.UnityUI.Dialogs.Gemstones.Carousel;
using Sh.UnityUI.Dialogs.Gemstones.PageTabs;
using Sh.UnityUI.Dialogs.Tourney;
using Sh.UnityUI.Dialogs.UnitInfo;
using Sh.UnityUI.GuiSystem;
using Sh.Units;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs.Gemstones.UpgradeEquipment
{
    /// <summary>
    /// Gemstone panel for inserting gems into equipment. The equipment slot, the gemstone slot
    /// views and the gem states (Active or Selected) must be kept in step, so every change goes
    /// through the select and remove methods below and ends in UpdateView.
    /// </summary>
    public class UpgradeEquipmentPanel : GemstonesEnchantmentPanel
    {
        [SerializeField] private EnchantmentPageControl _tabsControl;
        [SerializeField] private GemCarousel _gemCarousel;

        [SerializeField] private EquipmentSlot _equipmentSlot;
        [SerializeField] private GameObject _equipmentSlotGlow;
        /// <summary>
        /// Slot views shown for the selected equipment. The index of a view in this array is the
        /// slot index of the equipment: SelectEquipment matches it against SlotId, and
        /// SetEquipmentSlotId stores it for later restoring.
        /// </summary>
        [SerializeField] private EquipmentInfoPanelGemstoneSlotView[] _gemstoneSlots;

        [SerializeField] private GameObject _selectEquipmentText;
        [SerializeField] private EquipmentInfoPanel _equipmentInfoPanel;
        [SerializeField] private DragItemBase _rightPanel;
        [SerializeField] private Text _noGemstonesText;

        /// <summary>
        /// Effect prefabs chosen by gem rarity during the insert animation; only the first entry
        /// for a rarity is used.
        /// </summary>
        [SerializeField] private List<GemStoneAnimation> _stackGemAnimations;
        
        /// <summary>
        /// Carousel rows for each equipment tab, rebuilt by InitEquipments and swapped into the
        /// carousel by OnTabChanged.
        /// </summary>
        private readonly IList<GemCarouselRowData> _weaponsRows = new List<GemCarouselRowData>();
        private readonly IList<GemCarouselRowData> _armorsRows = new List<GemCarouselRowData>();
        private readonly IList<GemCarouselRowData> _accessoriesRows = new List<GemCarouselRowData>();

        private GemstonesRoom _room;

        private EquipmentDataContainer _weapons;
        private EquipmentDataContainer _armors;
        private EquipmentDataContainer _accessories;

        /// <summary>
        /// Holds the unit equipment list. Reset sets it to null so that the next Init starts a new
        /// list, because GetAllEquipmentsFromUnits only appends to it.
        /// </summary>
        private List<EquipmentData> _unitEquipmentsCache;
        /// <summary>
        /// The running coroutines are kept so that ClearEffects can stop them when a new insert
        /// starts or when the panel is disabled or destroyed.
        /// </summary>
        private IEnumerator _equimpentRoutined;
        private IEnumerator _incrustationRoutined;

        /// <summary>
        /// Effect objects spawned by IncrustateGemAnimation, tracked so that ClearEffects can
        /// remove them before their 3 second timed destroy.
        /// </summary>
        private List<GameObject> _gemUpgradeAnimations = new List<GameObject>();

        internal override EnchantmentPanelType Type => EnchantmentPanelType.UpgradeEquipment;

        private void Awake()
        {
            // Dropping onto the right panel, the carousel side, means taking something back out of
            // the equipment area.
            _rightPanel.SetDropAction(DropGemObjectOnRightSlot);
            for (int i = 0; i < _gemstoneSlots.Length; i++)
            {
                // A gem dropped on a slot view goes through SelectGemstone, which picks the first
                // free matching slot rather than the exact slot it was dropped on.
                _gemstoneSlots[i].Slot.OnDropGemstone += SelectGemstone;
                _gemstoneSlots[i].SetCustomClickHandler(OnActiveGemstoneSlotClicked);
            }

            _equipmentSlot.OnDropEquipment += SelectEquipment;
            _tabsControl.OnTabChanged += OnTabChanged;
        }

        /// <summary>
        /// Full rebuild of the panel. It also runs after each insert or extraction through
        /// OnSuccessfullyExtracted. Reset must come first so that old slot gems return to Active
        /// and the lists are empty before they are filled again.
        /// </summary>
        internal override void Init(GemstonesRoom room)
        {
            _room = room;

            Reset();
            InitEquipments();
            InitGemstones();

            // Each gem gets the extraction hook, so an inserted gem's extract action opens the
            // dialog in OnExtractGemstone.
            foreach (GemstoneData g in Gemstones)
            {
                g.NeedShowStatView = true;
                g.OnExtract += OnExtractGemstone;
            }

            _tabsControl.ShowTab(EnchantmentPageControl.InventoryTab.Weapon);
            UpdateView();
        }

        public override bool HasInfoAndBackButton()
        {
            return true;
        }

        public override void PrepareInfoTooltip(SimpleTooltipWithHeaderLeftAligned tooltip)
        {
            tooltip.Init(Localization.Get("LID.GemstonesDialog.EquipmentUpgrade.Tooltip.Caption"),
                Localization.Get("LID.GemstonesDialog.EquipmentUpgrade.Tooltip.Text"));
        }

        /// <summary>
        /// Puts every gem still held in a slot view back to Active before clearing it, so that no
        /// gem stays marked Selected after the rebuild. Every slot view ends up inactive until
        /// equipment is chosen.
        /// </summary>
        private void Reset()
        {
            _weapons?.Clear();
            _armors?.Clear();
            _accessories?.Clear();
            _unitEquipmentsCache = null;
            
            Gemstones.Clear();
            _weaponsRows.Clear();
            _armorsRows.Clear();
            _accessoriesRows.Clear();

            _equipmentSlot.Reset();

            for (int i = 0; i < _gemstoneSlots.Length; i++)
            {
                if (_gemstoneSlots[i].Slot.Data != null)
                {
                    _gemstoneSlots[i].Slot.Data.SetState(GemstoneData.StateType.Active);
                    _gemstoneSlots[i].Slot.Clear();
                }

                _gemstoneSlots[i].SetActiveState(false);
            }
        }

        /// <summary>
        /// Carousel refresh keeps the scroll position. With equipment selected, the slot gems are
        /// split into those already inside it and those only waiting for insertion, so the info
        /// panel can show both sets.
        /// </summary>
        private void UpdateView()
        {
            _gemCarousel.Refresh(CarouselRefreshStrategy.RememberRectIndex);
            _selectEquipmentText.SetActive(_equipmentSlot.Data == null);
            _equipmentInfoPanel.gameObject.SetActive(_equipmentSlot.Data != null);

            if (_equipmentSlot.Data != null)
            {
                IEnumerable<GemstoneData> gemstoneNotEquip = _gemstoneSlots
                    .Where(s => s.Slot.Data != null && !s.Slot.Data.IsInEquipment())
                    .Select(s => s.Slot.Data);

                IEnumerable<GemstoneData> gemstoneInEquip = _gemstoneSlots
                    .Where(s => s.Slot.Data != null && s.Slot.Data.IsInEquipment())
                    .Select(s => s.Slot.Data);

                _equipmentInfoPanel.Init(_equipmentSlot.Data, gemstoneInEquip.ToList(), gemstoneNotEquip.ToList());
            }

            RefreshEmptyText();
            _equipmentSlotGlow.SetActive(_equipmentSlot.Data != null);
        }

        private void RefreshEmptyText()
        {
            string emptyText = GetEmptyText();
            if (String.IsNullOrEmpty(emptyText))
            {
                _noGemstonesText.gameObject.SetActive(false);
            }
            else
            {
                _noGemstonesText.text = emptyText;
                _noGemstonesText.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Returns null when the current tab has content, which hides the label in
        /// RefreshEmptyText; an unknown tab also gives null.
        /// </summary>
        private string GetEmptyText()
        {
            switch (_tabsControl.Tab)
            {
                case EnchantmentPageControl.InventoryTab.Weapon:
                    return _weaponsRows.Count > 0 ? null : Localization.Get("LID.EquipmentUpgrade.NoWeapon");
                case EnchantmentPageControl.InventoryTab.Armor:
                    return _armorsRows.Count > 0 ? null : Localization.Get("LID.EquipmentUpgrade.NoArmor");
                case EnchantmentPageControl.InventoryTab.Accessories:
                    return _accessoriesRows.Count > 0 ? null : Localization.Get("LID.EquipmentUpgrade.NoAccessory");
                case EnchantmentPageControl.InventoryTab.Gemstone:
                    return Gemstones.Count > 0 ? null : Localization.Get("LID.EquipmentUpgrade.NoGemstones");
                default:
                    return null;
            }
        }

        /// <summary>
        /// Switching tabs swaps the carousel data source and scrolls to the start. The Gemstone tab
        /// uses the GemstonesRows of the base panel.
        /// </summary>
        private void OnTabChanged(EnchantmentPageControl.InventoryTab tab)
        {
            switch (tab)
            {
                case EnchantmentPageControl.InventoryTab.Gemstone:
                    _gemCarousel.RefreshWithNewData(GemstonesRows, CarouselRefreshStrategy.ScrollToBegin);
                    break;
                case EnchantmentPageControl.InventoryTab.Weapon:
                    _gemCarousel.RefreshWithNewData(_weaponsRows, CarouselRefreshStrategy.ScrollToBegin);
                    break;
                case EnchantmentPageControl.InventoryTab.Armor:
                    _gemCarousel.RefreshWithNewData(_armorsRows, CarouselRefreshStrategy.ScrollToBegin);
                    break;
                case EnchantmentPageControl.InventoryTab.Accessories:
                    _gemCarousel.RefreshWithNewData(_accessoriesRows, CarouselRefreshStrategy.ScrollToBegin);
                    break;
            }
            RefreshEmptyText();
        }

        private static int EquipmentDataComparator(EquipmentData lhs, EquipmentData rhs)
        {
            return InventoryItemsSorter.Comparator(lhs.Equipment, rhs.Equipment);
        }

        /// <summary>
        /// Collects every item in the unit equipment containers that has at least one gemstone
        /// slot, passing the owning unit so that the insert request can later name it. Each call
        /// appends, so it relies on Reset having nulled the cache beforehand.
        /// </summary>
        private List<EquipmentData> GetAllEquipmentsFromUnits()
        {
            if (_unitEquipmentsCache == null)
            {
                _unitEquipmentsCache = new List<EquipmentData>();
            }

            foreach (Unit unit in Game.Instance.Location.Units)
            {
                foreach (UnitEquipment equipmentContainer in unit.GetEquipmentContainer())
                {
                    StoredEquipment stored = equipmentContainer.StoredEquipmentCandidate;
                    if (stored.Entry.GemstoneSlotsList.Count <= 0)
                    {
                        continue;
                    }

                    _unitEquipmentsCache.Add(GetNewEquipmentData(stored, unit));
                }
            }
            return _unitEquipmentsCache;
        }

        private static bool IsSupplyEquipment(EquipmentData data)
        {
            Settings.EquipmentType type = data.Equipment.Description.Type;
            return type == Settings.EquipmentType.SUPPLY_EQUIPMENT_1
                || type == Settings.EquipmentType.SUPPLY_EQUIPMENT_2
                || type == Settings.EquipmentType.SUPPLY_EQUIPMENT_3;
        }

        /// <summary>
        /// Storage equipment is filtered the same way but gets no unit. Only weapon, armor and the
        /// three supply types are kept; equipment of any other type appears in no tab.
        /// </summary>
        private void InitEquipments()
        {
            List<EquipmentData> unitEquipmentDataList = GetAllEquipmentsFromUnits();
            List<EquipmentData> storageEquipmentDataList = Game.Instance.Location.Storage.Equipments
                .Where(element => element.Entry.GemstoneSlotsList.Count > 0)
                .Select(element => GetNewEquipmentData(element))
                .ToList();

            IEnumerable<EquipmentData> unitWeapons = unitEquipmentDataList
                .Where(element => element.Equipment.Description.Type == Settings.EquipmentType.WEAPON_EQUIPMENT);
            IEnumerable<EquipmentData> storageWeapons = storageEquipmentDataList
                .Where(element => element.Equipment.Description.Type == Settings.EquipmentType.WEAPON_EQUIPMENT);
            _weapons = new EquipmentDataContainer(unitWeapons, storageWeapons, EquipmentDataComparator);

            IEnumerable<EquipmentData> unitArmors = unitEquipmentDataList
                .Where(element => element.Equipment.Description.Type == Settings.EquipmentType.ARMOR_EQUIPMENT);
            IEnumerable<EquipmentData> storageArmors = storageEquipmentDataList
                .Where(element => element.Equipment.Description.Type == Settings.EquipmentType.ARMOR_EQUIPMENT);
            _armors = new EquipmentDataContainer(unitArmors, storageArmors, EquipmentDataComparator);

            IEnumerable<EquipmentData> unitAccessories = unitEquipmentDataList
                .Where(IsSupplyEquipment);
            IEnumerable<EquipmentData> storageAccessories = storageEquipmentDataList
                .Where(IsSupplyEquipment);
            _accessories = new EquipmentDataContainer(unitAccessories, storageAccessories, EquipmentDataComparator);

            _weaponsRows.Clear();
            SetupRows(_weapons, _weaponsRows);
            _armorsRows.Clear();
            SetupRows(_armors, _armorsRows);
            _accessoriesRows.Clear();
            SetupRows(_accessories, _accessoriesRows);
        }

        /// <summary>
        /// Packs the items five to a row, unit items first, then a split line only if both groups
        /// are non-empty, then storage items. Example: 7 unit items and 3 storage items give the
        /// rows [5], [2], split, [3]; 0 unit items and 3 storage items give just [3].
        /// </summary>
        private static void SetupRows(EquipmentDataContainer dataContainer, ICollection<GemCarouselRowData> rows)
        {
            var tmp = new List<GemDragItemData>();
            foreach (EquipmentData e in dataContainer.UnitEquipments)
            {
                tmp.Add(e);
                if (tmp.Count == 5)
                {
                    rows.Add(new GemCarouselRowData(tmp));
                    tmp = new List<GemDragItemData>();
                }
            }

            if (tmp.Count > 0)
            {
                rows.Add(new GemCarouselRowData(tmp));
            }

            if (dataContainer.UnitEquipments.Count > 0 && dataContainer.StorageEquipments.Count > 0)
            {
                rows.Add(GemCarouselRowData.GetRowSplitLine());
            }

            tmp = new List<GemDragItemData>();
            foreach (EquipmentData e in dataContainer.StorageEquipments)
            {
                tmp.Add(e);
                if (tmp.Count == 5)
                {
                    rows.Add(new GemCarouselRowData(tmp));
                    tmp = new List<GemDragItemData>();
                }
            }

            if (tmp.Count > 0)
            {
                rows.Add(new GemCarouselRowData(tmp));
            }
        }

        /// <summary>
        /// Each new EquipmentData is wired so that its select and remove actions come back into
        /// this panel, and it starts Active, meaning it is not in the equipment slot.
        /// </summary>
        private EquipmentData GetNewEquipmentData(StoredEquipment gemstone, Unit unit = null)
        {
            EquipmentData result = new EquipmentData(gemstone, unit);
            result.OnSelect += SelectEquipment;
            result.OnRemove += RemoveEquipment;
            result.State = EquipmentData.StateType.Active;

            return result;
        }

        /// <summary>
        /// Only one item can be in the slot. A previous item is removed first, which also clears
        /// its gem slots, so the loop below starts from empty slot views.
        /// </summary>
        private void SelectEquipment(GemDragItemData data)
        {
            var equipment = data as EquipmentData;
            if (equipment == null)
            {
                return;
            }

            if (_equipmentSlot.Data != null)
            {
                RemoveEquipment(_equipmentSlot.Data);
            }

            _equipmentSlot.SetData(equipment, false);
            equipment.State = EquipmentData.StateType.Selected;

            // GemstoneSlotsList gives the type of each slot by index, while GemstonesList holds
            // the gems already inserted, keyed by SlotId.
            ReadOnlyCollection<Settings.EquipmentGemstoneSlot> gemstonesList = equipment.Equipment.Entry.GemstonesList;
            for (int i = 0; i < _gemstoneSlots.Length; i++)
            {
                // Views past the equipment's slot count stay inactive. Example: with 2 slot types
                // and 4 views, views 0 and 1 get types and views 2 and 3 are hidden.
                _gemstoneSlots[i].Slot.DisableInternalDrag();
                _gemstoneSlots[i].SetActiveState(i < equipment.Equipment.Entry.GemstoneSlotsList.Count);
                if (equipment.Equipment.Entry.GemstoneSlotsList.Count > i)
                {
                    _gemstoneSlots[i].SetSlotType(equipment.Equipment.Entry.GemstoneSlotsList[i]);
                }

                Settings.EquipmentGemstoneSlot slot = gemstonesList.FirstOrDefault(s => s.SlotId == i);
                if (slot != null && slot.Gemstone != null)
                {
                    // Finds the gem object for the inserted entry by reference. First throws if
                    // Gemstones holds no matching object, so every inserted gem must have one.
                    GemstoneData defaultGem = Gemstones.First(g => g.Gemstone.Entry == slot.Gemstone);
                    defaultGem.SetState(GemstoneData.StateType.Selected);
                    _gemstoneSlots[i].Slot.SetGemstone(defaultGem);

                    if (_gemstoneSlots[i].Slot.GemstoneView != null)
                    {
                        _gemstoneSlots[i].Slot.GemstoneView.HideBackground();
                    }
                }
            }


            _tabsControl.ShowTab(EnchantmentPageControl.InventoryTab.Gemstone);
            UpdateView();
        }

        /// <summary>
        /// Returns true only when it handled the click: a click on an empty slot while equipment is
        /// selected either opens the stones tab or, if that tab is already open, shows a hint. In
        /// every other case it returns false.
        /// </summary>
        private bool OnActiveGemstoneSlotClicked(GemDragItem item)
        {
            if (_equipmentSlot.Data == null || _equipmentSlot.Data.Equipment == null)
            {
                return false;
            }

            if (item.Type == GemDragItem.GemDragItemType.EmptyGemstone)
            {
                if (_tabsControl.Tab != EnchantmentPageControl.InventoryTab.Gemstone)
                {
                    _tabsControl.ShowStonesTab();
                }
                else
                {
                    Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.EquipmentUpgrade.SelectGemstone"));
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Undoes SelectEquipment: the item goes back to Active, and every slot gem, pending or
        /// inserted, is returned to Active and cleared. The tab then switches to the list that the
        /// item came from.
        /// </summary>
        private void RemoveEquipment(EquipmentData equipment)
        {
            _equipmentSlot.Reset();

            equipment.State = EquipmentData.StateType.Active;

            for (int i = 0; i < _gemstoneSlots.Length; i++)
            {
                if (_gemstoneSlots[i].Slot.Data != null)
                {
                    _gemstoneSlots[i].Slot.Data.SetState(GemstoneData.StateType.Active);
                    _gemstoneSlots[i].Slot.Clear();
                }

                _gemstoneSlots[i].SetActiveState(false);
            }

            switch (equipment.Equipment.GetEquipmentType())
            {
                case Settings.EquipmentType.ARMOR_EQUIPMENT:
                    _tabsControl.ShowTab(EnchantmentPageControl.InventoryTab.Armor);
                    break;
                case Settings.EquipmentType.WEAPON_EQUIPMENT:
                    _tabsControl.ShowTab(EnchantmentPageControl.InventoryTab.Weapon);
                    break;
                case Settings.EquipmentType.SUPPLY_EQUIPMENT_1:
                case Settings.EquipmentType.SUPPLY_EQUIPMENT_2:
                case Settings.EquipmentType.SUPPLY_EQUIPMENT_3:
                    _tabsControl.ShowTab(EnchantmentPageControl.InventoryTab.Accessories);
                    break;
            }
            UpdateView();
        }

        /// <summary>
        /// Checks in two steps so that the player sees why a gem can't go in: no active slot of its
        /// type at all, or all such slots already full. Otherwise it picks the lowest-index free
        /// slot of that type. Example: slot types [Red, Blue, Red] with slot 0 filled send a red
        /// gem to slot 2.
        /// </summary>
        protected override void SelectGemstone(GemDragItemData data)
        {
            if (_equipmentSlot.Data == null)
            {
                return;
            }

            var gemstone = data as GemstoneData;
            if (gemstone == null)
            {
                return;
            }

            if (_gemstoneSlots.All(s => !s.IsActive || s.SlotType != gemstone.Gemstone.Description.Type))
            {
                Main.Instance.GuiManager.ShowMessage(
                    Localization.Get("LID.EquipmentUpgrade.NoSlotsForGemstone", gemstone.Gemstone.GetName()));
                return;
            }

            if (_gemstoneSlots.Where(s => s.IsActive && s.SlotType == gemstone.Gemstone.Description.Type)
                .All(s => s.Slot.Data != null))
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.EquipmentUpgrade.NoFreeSlotsForGemstone",
                    gemstone.Gemstone.GetName()));
                return;
            }

            for (int i = 0; i < _gemstoneSlots.Length; i++)
            {
                if (_gemstoneSlots[i].Slot.Data == null && _gemstoneSlots[i].IsActive
                                                        && _gemstoneSlots[i].SlotType ==
                                                        gemstone.Gemstone.Description.Type)
                {
                    SelectGemstone(gemstone, _gemstoneSlots[i].Slot);
                    break;
                }
            }
        }

        /// <summary>
        /// The cast is not checked, so data must be a GemstoneData. Inserted gems go to the
        /// extraction dialog; pending gems are cleared from the slot holding them.
        /// </summary>
        protected override void RemoveGemstone(GemDragItemData data)
        {
            var gemstone = data as GemstoneData;
            if (gemstone.IsInEquipment())
            {
                OnExtractGemstone(gemstone);
            }
            else
            {
                for (int j = 0; j < _gemstoneSlots.Length; j++)
                {
                    if (_gemstoneSlots[j].Slot.Data != gemstone)
                    {
                        continue;
                    }

                    RemoveGemstone(gemstone, _gemstoneSlots[j].Slot);
                    break;
                }
            }
        }

        /// <summary>
        /// Places a pending gem in a chosen slot. The slot must be an active view of the gem's
        /// type, and gems already inside the equipment are ignored.
        /// </summary>
        private void SelectGemstone(GemstoneData gemstone, GemstoneSlot slot)
        {
            if (!_gemstoneSlots.Any(s => s.Slot == slot && s.IsActive && s.SlotType == gemstone.Gemstone.Description.Type))
            {
                return;
            }

            if (gemstone.IsInEquipment())
            {
                return;
            }

            // In one pass, the loop moves the gem out of any other slot it occupies, replaces a
            // pending gem in the target slot, and records the target index on the gem. A target
            // slot holding an inserted gem aborts the whole call with a message, since that gem
            // must be extracted first.
            for (int j = 0; j < _gemstoneSlots.Length; j++)
            {
                if (_gemstoneSlots[j].Slot.Data == gemstone && _gemstoneSlots[j].Slot != slot)
                {
                    RemoveGemstone(gemstone, _gemstoneSlots[j].Slot);
                }

                if (_gemstoneSlots[j].Slot.Data != null && _gemstoneSlots[j].Slot == slot)
                {
                    if (_gemstoneSlots[j].Slot.Data.IsInEquipment())
                    {
                        Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.EquipmentUpgrade.RemoveGemstoneFromEquipment"));
                        return;
                    }

                    RemoveGemstone(_gemstoneSlots[j].Slot.Data, slot);
                }

                if (slot == _gemstoneSlots[j].Slot)
                {
                    // The stored slot index is what ExtractGemstoneDialogResult uses to put the
                    // gem back into the same slot.
                    gemstone.SetEquipmentSlotId(j);
                }
            }

            gemstone.SetState(GemstoneData.StateType.Selected);
            slot.SetGemstone(gemstone);

            if (slot.GemstoneView != null)
            {
                slot.GemstoneView.HideBackground();
            }

            UpdateView();
        }

        private void RemoveGemstone(GemstoneData gemstoneData, GemstoneSlot slot)
        {
            gemstoneData.SetState(GemstoneData.StateType.Active);
            slot.Clear();
            UpdateView();
        }

        /// <summary>
        /// A gem counts as usable here if it is not yet inside equipment, or if it is Selected.
        /// </summary>
        private bool CheckActive(GemstoneData gemstone)
        {
            return !gemstone.IsInEquipment() || gemstone.IsSelected();
        }

        public override void RefreshBeforeRender(GemstoneData gemstone)
        {
        }

        /// <summary>
        /// Gems are drawn faded when they are already inside equipment and not Selected, or when
        /// the chosen equipment has no slot of their type.
        /// </summary>
        public override bool ShouldRenderTransparent(GemstoneData gem)
        {
            if (!CheckActive(gem))
            {
                return true;
            }

            return IsGemUnsupportedForSelectedEquipment(gem);
        }

        /// <summary>
        /// Selected gems stay draggable so that they can be pulled back out of a slot, even when
        /// the other checks would fail.
        /// </summary>
        public override bool IsDraggable(GemstoneData gem)
        {
            if (gem.IsSelected())
            {
                return true;
            }

            return CheckActive(gem) && !IsGemUnsupportedForSelectedEquipment(gem);
        }

        public override bool ShouldAddUseButton(GemstoneData gem)
        {
            return CheckActive(gem);
        }

        public override bool ShouldShowSimpleTooltipOnClick(GemstoneData gem)
        {
            return false;
        }

        public override string GetLocalizedSimpleTooltipText(GemstoneData gem)
        {
            Logger.Error("UpgradeEquipmentPanel.GetLocalizedSimpleTooltipText should not be called");
            return string.Empty;
        }

        /// <summary>
        /// With no equipment chosen, every gem counts as supported. Example: slot types [Red, Blue]
        /// and a green gem give true, while a blue gem gives false.
        /// </summary>
        private bool IsGemUnsupportedForSelectedEquipment(GemstoneData gem)
        {
            if (_equipmentSlot.Data == null)
            {
                return false;
            }

            return _equipmentSlot.Data.Equipment.Entry.GemstoneSlotsList
                .All(type => type != gem.Gemstone.Description.Type);
        }

        /// <summary>
        /// Returns true only when it clears a pending gem or deselects the chosen equipment. An
        /// inserted gem opens the extraction dialog instead and returns false, since it can't
        /// simply be dropped out.
        /// </summary>
        private bool DropGemObjectOnRightSlot(DragItemBase dropItem, DragItemBase itemBase)
        {
            var view = dropItem as GemDragItem;
            if (view == null)
            {
                return false;
            }

            if (view.Type == GemDragItem.GemDragItemType.Gemstone)
            {
                var gem = view.GemstoneView.GemstoneData;
                if (gem.IsInEquipment())
                {
                    OnExtractGemstone(gem);
                    return false;
                }

                for (int i = 0; i < _gemstoneSlots.Length; i++)
                {
                    if (_gemstoneSlots[i].Slot.Data == gem)
                    {
                        RemoveGemstone(gem, _gemstoneSlots[i].Slot);
                        return true;
                    }
                }
            }

            if (view.Type == GemDragItem.GemDragItemType.Equipment
                && view.EquipmentView.EquipmentData.State == EquipmentData.StateType.Selected)
            {
                RemoveEquipment(view.EquipmentView.EquipmentData);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Inserts only the pending gems; gems already inside the equipment are left out. Each gem
        /// is charged just the first value of its InsertPrice. Example: two gems costing 100 and 50
        /// of some resource give two cost entries, which are checked as one total and then
        /// subtracted one by one.
        /// </summary>
        public void OnInsertButtonClick()
        {
            List<GemstoneData> toInsert = _gemstoneSlots
                .Where(s => s.Slot.Data != null && !s.Slot.Data.IsInEquipment())
                .Select(s => s.Slot.Data).ToList();

            List<ResourceValue> resourceCosts = new List<ResourceValue>();
            for (int i = 0; i < toInsert.Count; i++)
            {
                resourceCosts.Add(toInsert[i].Gemstone.Description.InsertPrice.ValuesList[0]);
            }

            Settings.Resources totalPrice = new Settings.Resources(resourceCosts);

            CheckerCase checker = CheckerCaseFactory.CreateForHasEnoughResources(
                ResourcesCollection.CreateFromData(totalPrice));

            // If resources are short, the checker dialog gets this method as its callback, so the
            // whole insert is attempted again from the start.
            if (!ComplexChecker.CheckAndShowDialog(checker, OnInsertButtonClick))
            {
                return;
            }

            // Stops any effects from a previous insert before starting new ones.
            ClearEffects();

            // StartCoroutine runs the iterator up to its first yield at once, so
            // IncrustateGemAnimation captures the slot transforms now, before the Init in
            // OnSuccessfullyExtracted clears the slots.
            _incrustationRoutined = IncrustateGemAnimation(toInsert);
            StartCoroutine(_incrustationRoutined);

            _equimpentRoutined = EquipmentSlotAnimation();
            StartCoroutine(_equimpentRoutined);

            // Resources and storage are updated locally right after the request is sent, without
            // waiting for a reply, and each inserted gem removes one item from storage.
            foreach (ResourceValue value in resourceCosts)
            {
                Game.Instance.Location.OurResources.DeltaResources(value.Type, -value.Value);
            }

            GemstonesCommands.SendInsertGemstoneRequest(_equipmentSlot.Data.Unit, _equipmentSlot.Data.Equipment, toInsert);
            Logger.Log("[STORAGE_OPERATION] remove inserted gemstones");
            for (int i = 0; i < toInsert.Count; i++)
            {
                Game.Instance.Location.Storage.Remove(toInsert[i].Gemstone.Index, 1);
            }

            // The rebuilt entry is passed to OnSuccessfullyExtracted, which re-runs Init and looks
            // the equipment up again so that the changed item is active afterwards.
            var newEquipment = SetGemstonesInEquipment(toInsert, _equipmentSlot.Data.Equipment, _equipmentSlot.Data.Unit);
            OnSuccessfullyExtracted(newEquipment);
        }

        /// <summary>
        /// The places list is built with the same filter and order as toInsert in
        /// OnInsertButtonClick, so index i in both refers to the same gem. Effects appear one by
        /// one, 0.23 seconds apart.
        /// </summary>
        private IEnumerator IncrustateGemAnimation(List<GemstoneData> gemstonesToInsert)
        {
            List<Transform> placesToInsert = _gemstoneSlots
                .Where(s => s.Slot.Data != null && !s.Slot.Data.IsInEquipment())
                .Select(s => s.transform).ToList();

            for (int i = 0; i < placesToInsert.Count; i++)
            {
                yield return new WaitForSeconds(0.23f);

                Settings.Rarity rarity = gemstonesToInsert[i].Gemstone.GetRarity();
                // A rarity with no configured prefab gets no effect and no sound for that gem.
                List<GameObject> prefabs = _stackGemAnimations.Where(s => s.rarity == rarity).Select(s => s.prefab).ToList();
                if (prefabs.Count < 1)
                {
                    continue;
                }

                // The effect is parented to the slot and moved to sibling index 0, so it is drawn
                // before, and thus under, the slot's other UI children.
                GameObject go = Instantiate(prefabs.First(), placesToInsert[i], false);
                go.transform.SetSiblingIndex(0);
                _gemUpgradeAnimations.Add(go);
                Main.Instance.Audio.PlaySound(SoundIds.UI_Gemstone_Insert);
                Destroy(go, 3f);
            }

            yield return null;
        }

        /// <summary>
        /// Pulses the equipment slot in 0.02 second steps: down by 0.1 until below 0.9, up by 0.06
        /// until at least 1.17, then down by 0.08 until at most 1. From a scale of 1, it goes to
        /// about 0.9 and 0.8, then rises to about 1.22, then falls through 1.14 and 1.06 to about
        /// 0.98.
        /// </summary>
        private IEnumerator EquipmentSlotAnimation()
        {
            while (true)
            {
                float scale = _equipmentSlot.transform.localScale.x;
                scale -= 0.1f;
                _equipmentSlot.transform.localScale = new Vector3(scale, scale, scale);
                if (scale < 0.9f)
                {
                    break;
                }

                yield return new WaitForSeconds(0.02f);
            }

            while (true)
            {
                float scale = _equipmentSlot.transform.localScale.x;
                scale += 0.06f;
                _equipmentSlot.transform.localScale = new Vector3(scale, scale, scale);
                if (scale >= 1.17f)
                {
                    break;
                }

                yield return new WaitForSeconds(0.02f);
            }

            while (true)
            {
                float scale = _equipmentSlot.transform.localScale.x;
                scale -= 0.08f;
                _equipmentSlot.transform.localScale = new Vector3(scale, scale, scale);
                if (scale <= 1f)
                {
                    break;
                }

                yield return new WaitForSeconds(0.02f);
            }

            yield return null;
        }

        private void OnDestroy()
        {
            ClearEffects();
        }

        private void OnDisable()
        {
            ClearEffects();
        }

        /// <summary>
        /// Destroys the tracked effects and stops both coroutines. It runs before each insert and
        /// when the panel is disabled or destroyed, so no effect or pulse outlives the panel's
        /// active state.
        /// </summary>
        private void ClearEffects()
        {
            foreach (GameObject go in _gemUpgradeAnimations)
            {
                Destroy(go);
            }

            _gemUpgradeAnimations.Clear();

            if (_equimpentRoutined != null)
            {
                StopCoroutine(_equimpentRoutined);
            }

            _equimpentRoutined = null;

            if (_incrustationRoutined != null)
            {
                StopCoroutine(_incrustationRoutined);
            }

            _incrustationRoutined = null;
        }

        private void OnExtractGemstone(GemstoneData data)
        {
            ExtractGemstoneDialog extractDialog = Main.Instance.GuiManager.ShowDialog<ExtractGemstoneDialog>();
            extractDialog.Init(data, ExtractGemstoneDialogResult);
        }

        /// <summary>
        /// Before extracting, the pending gems are saved by slot index, keyed by their gem id and
        /// experience. Afterwards each is matched again by those values rather than by reference,
        /// because a re-run of Init clears Gemstones and the old objects may no longer be in it. A
        /// pending gem with no free match is not put back.
        /// </summary>
        private void ExtractGemstoneDialogResult(bool isSuccess, GemstoneData data)
        {
            if (isSuccess)
            {
                var currentGemstones = new Dictionary<int, Settings.GemstoneEntry>();
                
                for (int i = 0; i < _gemstoneSlots.Length; i++)
                {
                    if (_gemstoneSlots[i].Slot.Data != null && !_gemstoneSlots[i].Slot.Data.IsInEquipment())
                    {
                        currentGemstones.Add(_gemstoneSlots[i].Slot.Data.GetEquipmentSlotId(), _gemstoneSlots[i].Slot.Data.Gemstone.Entry);
                    }
                }
                
                ExtractGemstone(data);

                foreach (var gemstone in currentGemstones)
                {
                    var selectedGem = Gemstones.FirstOrDefault(g => !g.IsInEquipment() && g.Gemstone.Entry.GemstoneId == gemstone.Value.GemstoneId && g.Gemstone.Entry.Experience == gemstone.Value.Experience);
                    if (selectedGem != null)
                    {
                        SelectGemstone(selectedGem, _gemstoneSlots[gemstone.Key].Slot);
                    }
                }
            }
        }

        /// <summary>
        /// Passes itself as the retry action for the purchase dialog, so a failed payment can start
        /// the same extraction again.
        /// </summary>
        private void ExtractGemstone(GemstoneData data)
        {
            ExtractGemstoneFromItemOperator.PerformWithPurchaseDialog(data, _equipmentSlot.Data, () => ExtractGemstone(data), OnSuccessfullyExtracted);
        }

        /// <summary>
        /// Called after both extraction and insertion. Init rebuilds every list, so the equipment
        /// is found again by its entry reference across the three containers and its use action is
        /// triggered; if no container holds the entry, nothing further happens.
        /// </summary>
        private void OnSuccessfullyExtracted(Settings.EquipmentEntry newEquipment)
        {
            Init(_room);
            EquipmentData result = _weapons.AllEquipments.FirstOrDefault(element => element.Equipment.Entry == newEquipment)
                                   ?? _armors.AllEquipments.FirstOrDefault(element => element.Equipment.Entry == newEquipment)
                                   ?? _accessories.AllEquipments.FirstOrDefault(element => element.Equipment.Entry == newEquipment);
            result?.OnUseClick();
        }

        /// <summary>
        /// Shakes the slots where the dragged gem could go: active, of its type, and not holding a
        /// gem that is already inside the equipment. Slots with a pending gem still shake, because
        /// SelectGemstone can replace that gem. Selected gems start no shaking.
        /// </summary>
        protected override void BeginDragGemstone(GemDragItemData dragItem)
        {
            var gemstone = dragItem as GemstoneData;
            if (gemstone == null)
            {
                return;
            }

            if (gemstone.IsSelected())
            {
                return;
            }

            for (int k = 0; k < _gemstoneSlots.Length; k++)
            {
                EquipmentInfoPanelGemstoneSlotView s = _gemstoneSlots[k];
                bool isEmpty = s.Slot.Data != null && s.Slot.Data.IsInEquipment();
                
                if (s.IsActive && s.SlotType == gemstone.Gemstone.Description.Type && !isEmpty)
                {
                    s.BeginShake();
                }
            }
        }

        /// <summary>
        /// Stops shaking on all slot views, not only those started in BeginDragGemstone.
        /// </summary>
        protected override void EndDragGemstone(GemDragItemData dragItem)
        {
            var gemstone = dragItem as GemstoneData;
            if (gemstone == null)
            {
                return;
            }

            foreach (var slotView in _gemstoneSlots)
            {
                slotView.StopShake();
            }
        }

        /// <summary>
        /// Inspector entry pairing a rarity with the effect prefab spawned when a gem of that
        /// rarity is inserted.
        /// </summary>
        [Serializable]
        private struct GemStoneAnimation
        {
            public Settings.Rarity rarity;
            public GameObject prefab;
        }

        /// <summary>
        /// Holds one tab's equipment. Unit and storage items are sorted separately, and
        /// AllEquipments lists the unit items first, then the storage items. The lists are filled
        /// once by the constructor and only emptied by Clear.
        /// </summary>
        private class EquipmentDataContainer
        {
            private readonly List<EquipmentData> _unitEquipments = new List<EquipmentData>();
            private readonly List<EquipmentData> _storageEquipments = new List<EquipmentData>();
            private readonly List<EquipmentData> _allEquipments = new List<EquipmentData>();

            public EquipmentDataContainer(IEnumerable<EquipmentData> unit, IEnumerable<EquipmentData> storage,
                Comparison<EquipmentData> comparison)
            {
                _unitEquipments.AddRange(unit);
                // List.Sort is not stable, so items that the comparator rates equal may appear in
                // any order.
                _unitEquipments.Sort(comparison);
                _storageEquipments.AddRange(storage);
                _storageEquipments.Sort(comparison);
                _allEquipments.AddRange(_unitEquipments);
                _allEquipments.AddRange(_storageEquipments);
            }

            public List<EquipmentData> UnitEquipments
            {
                get { return _unitEquipments; }
            }

            public List<EquipmentData> StorageEquipments
            {
                get { return _storageEquipments; }
            }

            public List<EquipmentData> AllEquipments
            {
                get { return _allEquipments; }
            }

            public void Clear()
            {
                _unitEquipments.Clear();
                _storageEquipments.Clear();
                _allEquipments.Clear();
            }
        }
    }
}

/*
 * Shows the location's item storage as a tabbed carousel, with one tab per entry in the icon map.
 * The first SetUnit call runs Initialize, which subscribes to storage changes and builds the tabs,
 * and then selects the current tab. Storage changes only mark the page dirty, and Update rebuilds
 * at most once per frame while keeping the scroll position. A rebuild gathers the tab's items,
 * optionally filtered by battle class, and appends entries built from resources, reserved presents
 * and relic cards. It then sets the empty-category label, sorts with InventoryItemsSorter and
 * expands the items into carousel entries. OnDestroy unsubscribes from storage changes.
 */
namespace Sh.UnityUI {
    public class InventoryPageControl : PageControl {
        [UnityEngine.SerializeField]
        private PageControlTab _tabPrefab;
        [UnityEngine.SerializeField]
        private SpriteStorage _tabIcons;
        /// <summary>
        /// Passed unchanged into every carousel entry.
        /// </summary>
        [UnityEngine.SerializeField]
        private bool _allowDrag;
        /// <summary>
        /// When set, SwapStates is called on each tab as it is created.
        /// </summary>
        [UnityEngine.SerializeField]
        private bool _swapStates;
        [UnityEngine.SerializeField]
        private Sh.UnityUI.Inventory.InventoryCarousel _carousel;
        [UnityEngine.SerializeField]
        private UnityEngine.UI.Text _emptyCategoryLabel;
        [UnityEngine.SerializeField]
        private UnityEngine.UI.Text _emptyCategoryHint;
        /// <summary>
        /// Passed to every carousel entry, and entries also receive whether it is null. SetUnit
        /// runs Initialize whenever the previous value was null.
        /// </summary>
        private Sh.Units.Unit _unit;
        /// <summary>
        /// Starts as All, the enum's first member, so the first SelectTab in SetUnit opens the All
        /// tab.
        /// </summary>
        private InventoryPageControl.InventoryTab _currentType;
        private Sh.Storage.ItemStorage _storage;
        /// <summary>
        /// Set by storage change events and consumed in Update, so a burst of changes within one
        /// frame causes a single rebuild.
        /// </summary>
        private bool _dirty;
        /// <summary>
        /// Null means no filter. When set, the All, Weapon and Armor tabs keep only equipment of
        /// that battle class, and fake entries are not added. Accessories, Chest and CraftPiece
        /// ignore the filter.
        /// </summary>
        private System.Nullable<Sh.Settings.BattleClassType> _battleTypeFilter;
        /// <summary>
        /// The keys decide which tabs exist, and each tab's int id is the key's enum value. The
        /// values are sprite names looked up in _tabIcons.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<InventoryPageControl.InventoryTab, string> InventoryItemTypeToIcon = new System.Collections.Generic.Dictionary<InventoryPageControl.InventoryTab, string>{{ InventoryPageControl.InventoryTab.All, "icons_classes_castle"}, {InventoryPageControl.InventoryTab.Weapon, "icons_inventory_tabWeapons"}, {InventoryPageControl.InventoryTab.Armor, "icons_inventory_tabArmor"}, {InventoryPageControl.InventoryTab.Accessories, "icons_inventory_tabAccessories"}, {InventoryPageControl.InventoryTab.Chest, "icons_inventory_tabChests"}, {InventoryPageControl.InventoryTab.CraftPiece, "icons_inventory_tabCraftPieces"}};

        /// <summary>
        /// Called from SetUnit. It registers Refresh on the storage's change event and creates one
        /// tab per icon-map entry.
        /// </summary>
        private void Initialize() {
            _storage = Game.Instance.Location.Storage;
            _storage.OnItemsChanged.Add(new LockableVoidEvent.EventDelegate(Refresh));
            foreach (System.Collections.Generic.KeyValuePair<InventoryPageControl.InventoryTab, string> tabIcon in InventoryItemTypeToIcon) {
                PageControlTab tab = this.AddTab<PageControlTab>((int) tabIcon.Key, _tabIcons.GetSprite(tabIcon.Value), _tabPrefab);
                if (_swapStates) {
                    tab.SwapStates();
                }
                // Tabs start inactive, and the identifier stored on each tab is what ShowTab and
                // OnTabPressed cast back to an InventoryTab.
                tab.Deactivate();
                tab.SetIdentifierData(tabIcon.Key);
            }
        }

        public void SetBattleTypeFilter(System.Nullable<Sh.Settings.BattleClassType> filter) {
            System.Nullable<Sh.Settings.BattleClassType> oldFilter = _battleTypeFilter;
            // Both the value and HasValue are compared, so null and a filter equal to the enum's
            // default value count as different. An unchanged filter returns without rebuilding.
            if (filter.GetValueOrDefault() == oldFilter.GetValueOrDefault() && filter.HasValue == oldFilter.HasValue) {
                return;
            }
            _battleTypeFilter = filter;
            // A filter change rebuilds the current tab without preserving the scroll position.
            ShowBySlotType(_currentType, false);
        }

        /// <summary>
        /// Only marks the page dirty, which defers the rebuild to the next Update instead of
        /// rebuilding once per storage event.
        /// </summary>
        private void Refresh() {
            _dirty = true;
        }

        protected void Update() {
            if (_dirty) {
                // Rebuilds keep the scroll position, so storage changes do not jump the carousel
                // back.
                ShowBySlotType(_currentType, true);
                _dirty = false;
            }
        }

        public void ShowTab(InventoryPageControl.InventoryTab itemType) {
            // Searches the tabs for one whose identifier matches. If none matches, nothing
            // happens.
            foreach (System.Collections.Generic.KeyValuePair<int, PageControlTab> pair in System.Linq.Enumerable.OfType<System.Collections.Generic.KeyValuePair<int, PageControlTab>>(tabs)) {
                if ((InventoryPageControl.InventoryTab) pair.Value.GetIdentifierData() == itemType) {
                    OnTabPressed(pair.Value);
                    return;
                }
            }
        }

        protected override void OnTabPressed(PageControlTab tab) {
            base.OnTabPressed(tab);
            InventoryPageControl.InventoryTab tabType = (InventoryPageControl.InventoryTab) tab.GetIdentifierData();
            // Re-pressing the current tab asks for the position to be kept, while switching tabs
            // does not. ResetScroll then scrolls to the top in both cases.
            ShowBySlotType(tabType, tabType == _currentType);
            ResetScroll();
        }

        /// <summary>
        /// The steps run in a fixed order: fetch, add fake entries, set the empty label, sort, then
        /// expand. Because of this, the empty check counts fake entries and items that are later
        /// hidden by ShouldBeShownInInventory.
        /// </summary>
        private void ShowBySlotType(InventoryPageControl.InventoryTab type, bool preservePosition) {
            _currentType = type;
            System.Collections.Generic.List<Sh.Storage.StoredItem> items = GetByType(type);
            AddFakeItems(items, _currentType);
            SetEmptyLabel(type, items);
            items.Sort(Sh.UnityUI.Dialogs.UnitInfo.InventoryItemsSorter.Comparator);
            System.Collections.Generic.List<Sh.UnityUI.Inventory.InventoryCarouselData> carouselData = new System.Collections.Generic.List<Sh.UnityUI.Inventory.InventoryCarouselData>();
            foreach (Sh.Storage.StoredItem item in items) {
                if (!item.ShouldBeShownInInventory()) {
                    continue;
                }
                // A non-stacking item with Count 3 produces three entries, while a stacking item
                // produces one. The last argument is the entry's index in carouselData, so indices
                // run 0, 1, 2 in sorted order.
                if (!item.ShouldDisplayAsStack()) {
                    for (int i = 0; i < item.Count; i++) {
                        carouselData.Add(new Sh.UnityUI.Inventory.InventoryCarouselData(item, _unit, _allowDrag, _unit == null, carouselData.Count));
                    }
                } else {
                    carouselData.Add(new Sh.UnityUI.Inventory.InventoryCarouselData(item, _unit, _allowDrag, _unit == null, carouselData.Count));
                }
            }
            _carousel.Init(carouselData, preservePosition);
        }

        /// <summary>
        /// Fake entries are built from current counts rather than read from _storage. They appear
        /// only in our normal location, only when no battle class filter is set, and only on the
        /// All and CraftPiece tabs.
        /// </summary>
        private void AddFakeItems(System.Collections.Generic.List<Sh.Storage.StoredItem> items, InventoryPageControl.InventoryTab currentType) {
            if (!Game.IsOurNormalLocation()) {
                return;
            }
            if (_battleTypeFilter.HasValue) {
                return;
            }
            if (currentType == InventoryPageControl.InventoryTab.All || currentType == InventoryPageControl.InventoryTab.CraftPiece) {
                AddFakeResourceItems(items, Sh.Settings.ResourceType.TOURNEY_TICKET);
                AddFakePresents(items);
                AddFakeResourceItems(items, Sh.Settings.ResourceType.GEM_DUST_COMMON);
                AddFakeResourceItems(items, Sh.Settings.ResourceType.GEM_DUST_UNCOMMON);
                AddFakeResourceItems(items, Sh.Settings.ResourceType.GEM_DUST_RARE);
                AddFakeResourceItems(items, Sh.Settings.ResourceType.GEM_DUST_EPIC);
                AddFakeResourceItems(items, Sh.Settings.ResourceType.GEM_DUST_LEGENDARY);
                AddFakeResourceItems(items, Sh.Settings.ResourceType.GEM_SCROLL_COMMON);
                AddFakeResourceItems(items, Sh.Settings.ResourceType.GEM_SCROLL_UNCOMMON);
                AddFakeResourceItems(items, Sh.Settings.ResourceType.GEM_SCROLL_RARE);
                AddFakeResourceItems(items, Sh.Settings.ResourceType.GEM_SCROLL_EPIC);
                AddFakeResourceItems(items, Sh.Settings.ResourceType.GEM_SCROLL_LEGENDARY);
                AddFakeResourceItems(items, Sh.Settings.ResourceType.HERO_TOKEN_MAGE);
                AddFakeResourceItems(items, Sh.Settings.ResourceType.HERO_TOKEN_ARCHER);
                AddFakeResourceItems(items, Sh.Settings.ResourceType.HERO_TOKEN_WARRIOR);
                // Adds one entry per relic card id that the hero storage reports.
                foreach (int relicId in Game.Instance.Location.Heroes.GetStorage().GetRelicCards()) {
                    AddFakeStoredRelicCard(items, relicId);
                }
            }
        }

        private void AddFakeStoredRelicCard(System.Collections.Generic.List<Sh.Storage.StoredItem> items, int relicId) {
            int count = Game.Instance.Location.Heroes.GetStorage().GetRelicCardCount(relicId);
            // Relic cards with a zero or negative count are skipped.
            if (count > 0) {
                items.Add(new Sh.Storage.StoredRelicCard(relicId, count));
            }
        }

        private void AddFakeResourceItems(System.Collections.Generic.List<Sh.Storage.StoredItem> items, Sh.Settings.ResourceType type) {
            int count = Game.Instance.Location.OurResources.Current[type];
            // Resource types with a zero or negative current amount add no entry.
            if (count > 0) {
                items.Add(new Sh.Storage.StoredResourceItem(type, count));
            }
        }

        private void AddFakePresents(System.Collections.Generic.List<Sh.Storage.StoredItem> items) {
            IPresentsController presents = Main.Instance.Session.Presents;
            // Every reserved present gets an entry carrying its reserved count, with no check on
            // that count.
            foreach (IPresentData present in presents.GetReservedPresents()) {
                items.Add(new Sh.Storage.StoredPresent(present, presents.GetReservedPresentsCount(present)));
            }
        }

        private void SetEmptyLabel(InventoryPageControl.InventoryTab type, System.Collections.Generic.List<Sh.Storage.StoredItem> items) {
            // Only the label is checked for null. The hint is toggled together with it whenever
            // the label is assigned.
            if (_emptyCategoryLabel == null) {
                return;
            }
            bool isEmpty = items.Count == 0;
            _emptyCategoryHint.gameObject.SetActive(isEmpty);
            _emptyCategoryLabel.gameObject.SetActive(isEmpty);
            if (isEmpty) {
                // The All tab uses its own localization key, and every other tab shares the
                // category key.
                _emptyCategoryLabel.text = Localization.Get(type == InventoryPageControl.InventoryTab.All ? "LID.Window.UnitInfo.EmptyAllLabel" : "LID.Window.UnitInfo.EmptyCategoryLabel", new object[0]);
            }
        }

        private void ResetScroll() {
            _carousel.ScrollToTop();
        }

        /// <summary>
        /// Every branch builds a new list, so the adding and sorting done by the caller do not
        /// change the storage collections. An unhandled tab value throws.
        /// </summary>
        private System.Collections.Generic.List<Sh.Storage.StoredItem> GetByType(InventoryPageControl.InventoryTab type) {
            switch (type) {
                case InventoryPageControl.InventoryTab.All: {
                    if (!_battleTypeFilter.HasValue) {
                        // With no filter, All lists everything in storage. With a filter, it lists
                        // only equipment whose battle class matches.
                        return System.Linq.Enumerable.ToList<Sh.Storage.StoredItem>(_storage);
                    }
                    return System.Linq.Enumerable.ToList<Sh.Storage.StoredItem>(System.Linq.Enumerable.Cast<Sh.Storage.StoredItem>(System.Linq.Enumerable.Where<Sh.Storage.StoredEquipment>(_storage.Equipments, (item) => {
                        bool matches;
                        if (item.Description.HasBattleClass) {
                            Sh.Settings.BattleClassType itemClass = item.Description.BattleClass;
                            System.Nullable<Sh.Settings.BattleClassType> classFilter = _battleTypeFilter;
                            // Equipment without a battle class never matches, and with a filter
                            // set this reduces to an equality test on the class.
                            matches = itemClass == classFilter.GetValueOrDefault() && classFilter.HasValue;
                        } else {
                            matches = false;
                        }
                        return matches;
                    })));
                }
                case InventoryPageControl.InventoryTab.Chest: {
                    return System.Linq.Enumerable.ToList<Sh.Storage.StoredItem>(System.Linq.Enumerable.Cast<Sh.Storage.StoredItem>(_storage.Chests));
                }
                case InventoryPageControl.InventoryTab.Armor: {
                    System.Collections.Generic.IEnumerable<Sh.Storage.StoredEquipment> armor = System.Linq.Enumerable.Where<Sh.Storage.StoredEquipment>(_storage.Equipments, (item) => {
                        return item.Description.Type == Sh.Settings.EquipmentType.ARMOR_EQUIPMENT;
                    });
                    if (!_battleTypeFilter.HasValue) {
                        return System.Linq.Enumerable.ToList<Sh.Storage.StoredItem>(System.Linq.Enumerable.Cast<Sh.Storage.StoredItem>(armor));
                    }
                    return System.Linq.Enumerable.ToList<Sh.Storage.StoredItem>(System.Linq.Enumerable.Cast<Sh.Storage.StoredItem>(System.Linq.Enumerable.Where<Sh.Storage.StoredEquipment>(armor, (item) => {
                        bool matches;
                        if (item.Description.HasBattleClass) {
                            Sh.Settings.BattleClassType itemClass = item.Description.BattleClass;
                            System.Nullable<Sh.Settings.BattleClassType> classFilter = _battleTypeFilter;
                            matches = itemClass == classFilter.GetValueOrDefault() && classFilter.HasValue;
                        } else {
                            matches = false;
                        }
                        return matches;
                    })));
                }
                case InventoryPageControl.InventoryTab.Weapon: {
                    System.Collections.Generic.IEnumerable<Sh.Storage.StoredEquipment> weapons = System.Linq.Enumerable.Where<Sh.Storage.StoredEquipment>(_storage.Equipments, (item) => {
                        return item.Description.Type == Sh.Settings.EquipmentType.WEAPON_EQUIPMENT;
                    });
                    if (!_battleTypeFilter.HasValue) {
                        return System.Linq.Enumerable.ToList<Sh.Storage.StoredItem>(System.Linq.Enumerable.Cast<Sh.Storage.StoredItem>(weapons));
                    }
                    return System.Linq.Enumerable.ToList<Sh.Storage.StoredItem>(System.Linq.Enumerable.Cast<Sh.Storage.StoredItem>(System.Linq.Enumerable.Where<Sh.Storage.StoredEquipment>(weapons, (item) => {
                        bool matches;
                        if (item.Description.HasBattleClass) {
                            Sh.Settings.BattleClassType itemClass = item.Description.BattleClass;
                            System.Nullable<Sh.Settings.BattleClassType> classFilter = _battleTypeFilter;
                            matches = itemClass == classFilter.GetValueOrDefault() && classFilter.HasValue;
                        } else {
                            matches = false;
                        }
                        return matches;
                    })));
                }
                // Accessories collects the three supply slots and does not apply the battle class
                // filter.
                case InventoryPageControl.InventoryTab.Accessories: {
                    System.Collections.Generic.IEnumerable<Sh.Storage.StoredEquipment> accessories = System.Linq.Enumerable.Where<Sh.Storage.StoredEquipment>(_storage.Equipments, (item) => {
                        return item.Description.Type == Sh.Settings.EquipmentType.SUPPLY_EQUIPMENT_1 || item.Description.Type == Sh.Settings.EquipmentType.SUPPLY_EQUIPMENT_2 || item.Description.Type == Sh.Settings.EquipmentType.SUPPLY_EQUIPMENT_3;
                    });
                    return System.Linq.Enumerable.ToList<Sh.Storage.StoredItem>(System.Linq.Enumerable.Cast<Sh.Storage.StoredItem>(accessories));
                }
                // Merges craft pieces, equipment views, gemstones and runes into one list. The
                // sorter later groups them by type.
                case InventoryPageControl.InventoryTab.CraftPiece: {
                    System.Collections.Generic.List<Sh.Storage.StoredItem> items = new System.Collections.Generic.List<Sh.Storage.StoredItem>();
                    items.AddRange(System.Linq.Enumerable.Cast<Sh.Storage.StoredItem>(_storage.CraftPieces));
                    items.AddRange(System.Linq.Enumerable.Cast<Sh.Storage.StoredItem>(_storage.EquipmentViews));
                    items.AddRange(System.Linq.Enumerable.Cast<Sh.Storage.StoredItem>(_storage.Gemstones));
                    items.AddRange(System.Linq.Enumerable.Cast<Sh.Storage.StoredItem>(_storage.Runes));
                    return items;
                }
                default: {
                    throw new System.Exception("unsupported InventoryItemType!");
                }
            }
        }

        /// <summary>
        /// Initialize and the first tab selection run only when no unit was held before this call.
        /// The carousel is told about the new unit on every call.
        /// </summary>
        public void SetUnit(Sh.Units.Unit unit) {
            bool hadUnit = _unit != null;
            _unit = unit;
            if (!hadUnit) {
                Initialize();
                SelectTab((int) _currentType);
            }
            _carousel.UpdateUnit(unit);
        }

        protected void OnDestroy() {
            if (_storage != null) {
                // Passes a delegate for the same method and target that Initialize registered.
                _storage.OnItemsChanged.Remove(new LockableVoidEvent.EventDelegate(Refresh));
            }
        }

        /// <summary>
        /// The int values of these members serve as the tab ids passed to AddTab and SelectTab.
        /// </summary>
        public enum InventoryTab {
            All,
            Weapon,
            Armor,
            Accessories,
            Chest,
            CraftPiece
        }
    }
}

namespace Sh.UnityUI {
    /// <summary>
    /// A tabbed inventory view that feeds a sorted, optionally class-filtered item list to the
    /// carousel.
    /// </summary>
    public class InventoryPageControl : PageControl {
        [UnityEngine.SerializeField]
        private PageControlTab _tabPrefab;
        [UnityEngine.SerializeField]
        private SpriteStorage _tabIcons;
        [UnityEngine.SerializeField]
        private bool _allowDrag;
        [UnityEngine.SerializeField]
        private bool _swapStates;
        [UnityEngine.SerializeField]
        private Sh.UnityUI.Inventory.InventoryCarousel _carousel;
        [UnityEngine.SerializeField]
        private UnityEngine.UI.Text _emptyCategoryLabel;
        [UnityEngine.SerializeField]
        private UnityEngine.UI.Text _emptyCategoryHint;
        private Sh.Units.Unit _unit;
        private InventoryPageControl.InventoryTab _currentType;
        private Sh.Storage.ItemStorage _storage;
        private bool _dirty;
        private System.Nullable<Sh.Settings.BattleClassType> _battleTypeFilter;
        private static readonly System.Collections.Generic.Dictionary<InventoryPageControl.InventoryTab, string> InventoryItemTypeToIcon = new System.Collections.Generic.Dictionary<InventoryPageControl.InventoryTab, string>{{ InventoryPageControl.InventoryTab.All, "icons_classes_castle"}, {InventoryPageControl.InventoryTab.Weapon, "icons_inventory_tabWeapons"}, {InventoryPageControl.InventoryTab.Armor, "icons_inventory_tabArmor"}, {InventoryPageControl.InventoryTab.Accessories, "icons_inventory_tabAccessories"}, {InventoryPageControl.InventoryTab.Chest, "icons_inventory_tabChests"}, {InventoryPageControl.InventoryTab.CraftPiece, "icons_inventory_tabCraftPieces"}};

        /// <summary>
        /// Runs once, from the first SetUnit call. Tabs are added in the dictionary order, and each
        /// tab stores its InventoryTab value as identifier data.
        /// </summary>
        private void Initialize() {
            _storage = Game.Instance.Location.Storage;
            // The storage handler only marks the view dirty. The rebuild waits until the next
            // Update, so a burst of changes causes a single redraw.
            _storage.OnItemsChanged.Add(new LockableVoidEvent.EventDelegate(Refresh));
            foreach (System.Collections.Generic.KeyValuePair<InventoryPageControl.InventoryTab, string> a in InventoryItemTypeToIcon) {
                PageControlTab b = this.AddTab<PageControlTab>((int) a.Key, _tabIcons.GetSprite(a.Value), _tabPrefab);
                if (_swapStates) {
                    b.SwapStates();
                }
                b.Deactivate();
                InventoryPageControl.InventoryTab c = a.Key;
                b.SetIdentifierData(c);
            }
        }

        public void SetBattleTypeFilter(System.Nullable<Sh.Settings.BattleClassType> filter) {
            System.Nullable<Sh.Settings.BattleClassType> a = _battleTypeFilter;
            // Two nullable filters are equal only if both have no value or both hold the same
            // value. An unchanged filter skips the rebuild.
            if (filter.GetValueOrDefault() == a.GetValueOrDefault() && filter.HasValue == a.HasValue) {
                return;
            }
            _battleTypeFilter = filter;
            ShowBySlotType(_currentType, false);
        }

        private void Refresh() {
            _dirty = true;
        }

        protected void Update() {
            // The rebuild keeps the scroll position because the change came from storage, not from
            // the user.
            if (_dirty) {
                ShowBySlotType(_currentType, true);
                _dirty = false;
            }
        }

        public void ShowTab(InventoryPageControl.InventoryTab itemType) {
            // The tabs are matched by their stored InventoryTab. If no tab matches, nothing
            // happens.
            foreach (System.Collections.Generic.KeyValuePair<int, PageControlTab> a in System.Linq.Enumerable.OfType<System.Collections.Generic.KeyValuePair<int, PageControlTab>>((System.Collections.IEnumerable) tabs)) {
                if ((InventoryPageControl.InventoryTab) a.Value.GetIdentifierData() == itemType) {
                    OnTabPressed(a.Value);
                    return;
                }
            }
        }

        protected override void OnTabPressed(PageControlTab tab) {
            base.OnTabPressed(tab);
            InventoryPageControl.InventoryTab a = (InventoryPageControl.InventoryTab) tab.GetIdentifierData();
            // The position is kept only when the pressed tab is already current. ResetScroll still
            // scrolls to the top afterwards.
            ShowBySlotType(a, a == _currentType);
            ResetScroll();
        }

        private void ShowBySlotType(InventoryPageControl.InventoryTab type, bool preservePosition) {
            _currentType = type;
            System.Collections.Generic.List<Sh.Storage.StoredItem> a = GetByType(type);
            // Extra items are added before the empty check, so a tab holding only resources or
            // presents does not show the empty label.
            AddFakeItems(a, _currentType);
            SetEmptyLabel(type, a);
            // Sorting happens before the expansion below, so copies of one item stay next to each
            // other.
            a.Sort(Sh.UnityUI.Dialogs.UnitInfo.InventoryItemsSorter.Comparator);
            System.Collections.Generic.List<Sh.UnityUI.Inventory.InventoryCarouselData> b = new System.Collections.Generic.List<Sh.UnityUI.Inventory.InventoryCarouselData>();
            foreach (Sh.Storage.StoredItem c in a) {
                if (!c.ShouldBeShownInInventory()) {
                    continue;
                }
                if (!c.ShouldDisplayAsStack()) {
                    // An item that is not stacked gets one carousel cell per unit. A count of 3
                    // gives three cells, each with its own running index.
                    for (int e = 0; e < c.Count; e++) {
                        b.Add(new Sh.UnityUI.Inventory.InventoryCarouselData(c, _unit, _allowDrag, (UnityEngine.Object) _unit == (UnityEngine.Object) null, b.Count));
                    }
                } else {
                    b.Add(new Sh.UnityUI.Inventory.InventoryCarouselData(c, _unit, _allowDrag, (UnityEngine.Object) _unit == (UnityEngine.Object) null, b.Count));
                }
            }
            _carousel.Init(b, preservePosition);
        }

        private void AddFakeItems(System.Collections.Generic.List<Sh.Storage.StoredItem> items, InventoryPageControl.InventoryTab currentType) {
            // Resources, presents and relic cards are shown only in our normal location, and only
            // when no class filter is set.
            if (!Game.IsOurNormalLocation()) {
                return;
            }
            System.Nullable<Sh.Settings.BattleClassType> a = _battleTypeFilter;
            if (a.HasValue) {
                return;
            }
            // The added items use their own item types, so the sorter places them in their groups
            // whatever order they are added in here.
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
                foreach (int b in Game.Instance.Location.Heroes.GetStorage().GetRelicCards()) {
                    AddFakeStoredRelicCard(items, b);
                }
            }
        }

        private void AddFakeStoredRelicCard(System.Collections.Generic.List<Sh.Storage.StoredItem> items, int relicId) {
            int a = Game.Instance.Location.Heroes.GetStorage().GetRelicCardCount(relicId);
            // Counts of zero or less add nothing.
            if (a > 0) {
                items.Add(new Sh.Storage.StoredRelicCard(relicId, a));
            }
        }

        private void AddFakeResourceItems(System.Collections.Generic.List<Sh.Storage.StoredItem> items, Sh.Settings.ResourceType type) {
            int a = Game.Instance.Location.OurResources.Current[type];
            if (a > 0) {
                items.Add(new Sh.Storage.StoredResourceItem(type, a));
            }
        }

        private void AddFakePresents(System.Collections.Generic.List<Sh.Storage.StoredItem> items) {
            IPresentsController a = Main.Instance.Session.Presents;
            foreach (IPresentData c in a.GetReservedPresents()) {
                items.Add(new Sh.Storage.StoredPresent(c, a.GetReservedPresentsCount(c)));
            }
        }

        private void SetEmptyLabel(InventoryPageControl.InventoryTab type, System.Collections.Generic.List<Sh.Storage.StoredItem> items) {
            // When the label is not assigned, the hint is not touched either. The hint is assumed
            // to be set whenever the label is.
            if ((UnityEngine.Object) _emptyCategoryLabel == (UnityEngine.Object) null) {
                return;
            }
            bool a = items.Count == 0;
            _emptyCategoryHint.gameObject.SetActive(a);
            _emptyCategoryLabel.gameObject.SetActive(a);
            if (a) {
                _emptyCategoryLabel.text = Localization.Get(type == InventoryPageControl.InventoryTab.All ? "LID.Window.UnitInfo.EmptyAllLabel" : "LID.Window.UnitInfo.EmptyCategoryLabel", new object[0]);
            }
        }

        private void ResetScroll() {
            _carousel.ScrollToTop();
        }

        /// <summary>
        /// A new list is returned on every call, so the caller may append to it and sort it.
        /// </summary>
        private System.Collections.Generic.List<Sh.Storage.StoredItem> GetByType(InventoryPageControl.InventoryTab type) {
            switch (type) {
                case InventoryPageControl.InventoryTab.All: {
                    System.Nullable<Sh.Settings.BattleClassType> a = _battleTypeFilter;
                    if (!a.HasValue) {
                        return System.Linq.Enumerable.ToList<Sh.Storage.StoredItem>((System.Collections.Generic.IEnumerable<Sh.Storage.StoredItem>) _storage);
                    }
                    // With a class filter, the All tab shows only equipment of that class. Chests
                    // and craft pieces are dropped, and gear without a battle class is excluded.
                    return System.Linq.Enumerable.ToList<Sh.Storage.StoredItem>(System.Linq.Enumerable.Cast<Sh.Storage.StoredItem>(System.Linq.Enumerable.Where<Sh.Storage.StoredEquipment>(_storage.Equipments, (System.Func<Sh.Storage.StoredEquipment, bool>) ((item) => {
                        bool k;
                        if (item.Description.HasBattleClass) {
                            Sh.Settings.BattleClassType i = item.Description.BattleClass;
                            System.Nullable<Sh.Settings.BattleClassType> h = _battleTypeFilter;
                            k = i == h.GetValueOrDefault() && h.HasValue;
                        } else {
                            k = false;
                        }
                        return k;
                    }))));
                }
                case InventoryPageControl.InventoryTab.Chest: {
                    return System.Linq.Enumerable.ToList<Sh.Storage.StoredItem>(System.Linq.Enumerable.Cast<Sh.Storage.StoredItem>(_storage.Chests));
                }
                case InventoryPageControl.InventoryTab.Armor: {
                    System.Collections.Generic.IEnumerable<Sh.Storage.StoredEquipment> b = System.Linq.Enumerable.Where<Sh.Storage.StoredEquipment>(_storage.Equipments, (System.Func<Sh.Storage.StoredEquipment, bool>) ((item) => {
                        return item.Description.Type == Sh.Settings.EquipmentType.ARMOR_EQUIPMENT;
                    }));
                    System.Nullable<Sh.Settings.BattleClassType> c = _battleTypeFilter;
                    if (!c.HasValue) {
                        return System.Linq.Enumerable.ToList<Sh.Storage.StoredItem>(System.Linq.Enumerable.Cast<Sh.Storage.StoredItem>(b));
                    }
                    return System.Linq.Enumerable.ToList<Sh.Storage.StoredItem>(System.Linq.Enumerable.Cast<Sh.Storage.StoredItem>(System.Linq.Enumerable.Where<Sh.Storage.StoredEquipment>(b, (System.Func<Sh.Storage.StoredEquipment, bool>) ((item) => {
                        bool n;
                        if (item.Description.HasBattleClass) {
                            Sh.Settings.BattleClassType m = item.Description.BattleClass;
                            System.Nullable<Sh.Settings.BattleClassType> l = _battleTypeFilter;
                            n = m == l.GetValueOrDefault() && l.HasValue;
                        } else {
                            n = false;
                        }
                        return n;
                    }))));
                }
                case InventoryPageControl.InventoryTab.Weapon: {
                    System.Collections.Generic.IEnumerable<Sh.Storage.StoredEquipment> d = System.Linq.Enumerable.Where<Sh.Storage.StoredEquipment>(_storage.Equipments, (System.Func<Sh.Storage.StoredEquipment, bool>) ((item) => {
                        return item.Description.Type == Sh.Settings.EquipmentType.WEAPON_EQUIPMENT;
                    }));
                    System.Nullable<Sh.Settings.BattleClassType> e = _battleTypeFilter;
                    if (!e.HasValue) {
                        return System.Linq.Enumerable.ToList<Sh.Storage.StoredItem>(System.Linq.Enumerable.Cast<Sh.Storage.StoredItem>(d));
                    }
                    return System.Linq.Enumerable.ToList<Sh.Storage.StoredItem>(System.Linq.Enumerable.Cast<Sh.Storage.StoredItem>(System.Linq.Enumerable.Where<Sh.Storage.StoredEquipment>(d, (System.Func<Sh.Storage.StoredEquipment, bool>) ((item) => {
                        bool q;
                        if (item.Description.HasBattleClass) {
                            Sh.Settings.BattleClassType p = item.Description.BattleClass;
                            System.Nullable<Sh.Settings.BattleClassType> o = _battleTypeFilter;
                            q = p == o.GetValueOrDefault() && o.HasValue;
                        } else {
                            q = false;
                        }
                        return q;
                    }))));
                }
                // The Accessories tab ignores the class filter.
                case InventoryPageControl.InventoryTab.Accessories: {
                    System.Collections.Generic.IEnumerable<Sh.Storage.StoredEquipment> f = System.Linq.Enumerable.Where<Sh.Storage.StoredEquipment>(_storage.Equipments, (System.Func<Sh.Storage.StoredEquipment, bool>) ((item) => {
                        return item.Description.Type == Sh.Settings.EquipmentType.SUPPLY_EQUIPMENT_1 || item.Description.Type == Sh.Settings.EquipmentType.SUPPLY_EQUIPMENT_2 || item.Description.Type == Sh.Settings.EquipmentType.SUPPLY_EQUIPMENT_3;
                    }));
                    return System.Linq.Enumerable.ToList<Sh.Storage.StoredItem>(System.Linq.Enumerable.Cast<Sh.Storage.StoredItem>(f));
                }
                // The CraftPiece tab ignores the class filter as well.
                case InventoryPageControl.InventoryTab.CraftPiece: {
                    System.Collections.Generic.List<Sh.Storage.StoredItem> g = new System.Collections.Generic.List<Sh.Storage.StoredItem>();
                    g.AddRange(System.Linq.Enumerable.Cast<Sh.Storage.StoredItem>(_storage.CraftPieces));
                    g.AddRange(System.Linq.Enumerable.Cast<Sh.Storage.StoredItem>(_storage.EquipmentViews));
                    g.AddRange(System.Linq.Enumerable.Cast<Sh.Storage.StoredItem>(_storage.Gemstones));
                    g.AddRange(System.Linq.Enumerable.Cast<Sh.Storage.StoredItem>(_storage.Runes));
                    return g;
                }
                default: {
                    throw new System.Exception("unsupported InventoryItemType!");
                }
            }
        }

        public void SetUnit(Sh.Units.Unit unit) {
            // _unit is null only before the first call, so initialization and the first tab
            // selection happen once. Passing null later would initialize again.
            bool a = (UnityEngine.Object) _unit != (UnityEngine.Object) null;
            _unit = unit;
            if (!a) {
                Initialize();
                SelectTab((int) _currentType);
            }
            _carousel.UpdateUnit(unit);
        }

        protected void OnDestroy() {
            if (_storage != null) {
                // A new delegate for the same instance method compares equal, so this removes the
                // handler added in Initialize.
                _storage.OnItemsChanged.Remove(new LockableVoidEvent.EventDelegate(Refresh));
            }
        }

        /// <summary>
        /// The numeric values double as tab ids through the int casts in AddTab and SelectTab, so
        /// changing the order changes those ids.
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

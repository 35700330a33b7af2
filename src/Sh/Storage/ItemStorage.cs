/*
 * Combines six per-category storages behind one interface and raises a change event after loads,
 * adds and removes. Adds and removes go to the storages in list order and stop at the first that
 * accepts. Enumeration chains the storages in the same order through ItemStorageEnumerator. Each
 * new index is one above the highest index across all categories. Load also marks loaded equipment
 * as reviewed while a per-account flag reads false, and then sets that flag. The concrete storages
 * below each filter the location's stored item list by item type and define their own stacking
 * test.
 */
using System;
using System.Collections.Generic;
using Sh.ServerInteraction;
using System.Linq;
using Sh.Settings;
using Sh.Utils;
using Log = Sh.Utils.Log;

namespace Sh.Storage
{
    public class ItemStorage : IItemStorage
    {
        private readonly EquipmentStorage _equipmentStorage;
        private readonly ChestStorage _chestStorage;
        private readonly CraftPieceStorage _craftPieceStorage;
        private readonly EquipmentViewStorage _equipmentViewStorage;
        private readonly GemstoneStorage _gemstoneStorage;
        private readonly RuneStorage _runeStorage;
        /// <summary>
        /// The order of this list is both the dispatch order for Add and Remove and the enumeration
        /// order.
        /// </summary>
        private readonly List<IItemStorage> _allStorages;

        /// <summary>
        /// Raised only by DispatchItemReplaced; Add, Remove and Load do not raise it.
        /// </summary>
        public event Action<StoredItem, StoredItem> OnItemReplaced;

        public ItemStorage()
        {
            // Every sub-storage gets the same index source, so a new index is checked against the
            // items of all categories, not just its own.
            _equipmentStorage = new EquipmentStorage(CalculateNewIndex);
            _chestStorage = new ChestStorage(CalculateNewIndex);
            _craftPieceStorage = new CraftPieceStorage(CalculateNewIndex);
            _equipmentViewStorage = new EquipmentViewStorage(CalculateNewIndex);
            _gemstoneStorage = new GemstoneStorage(CalculateNewIndex);
            _runeStorage = new RuneStorage(CalculateNewIndex);
            _allStorages = new List<IItemStorage>
            {
                _equipmentStorage,
                _chestStorage,
                _craftPieceStorage,
                _equipmentViewStorage,
                _gemstoneStorage,
                _runeStorage
            };
        }
        
        /// <summary>
        /// Load calls Call between LockChangedEvent and UnlockChangedEvent. What Lock does to calls
        /// made in between is decided by LockableVoidEvent.
        /// </summary>
        private readonly LockableVoidEvent _onItemsChanged = new LockableVoidEvent();
        public LockableVoidEvent OnItemsChanged { get { return _onItemsChanged; } }

        /// <summary>
        /// Each property returns the sub-storage's live list, not a snapshot, so later adds and
        /// removes show through.
        /// </summary>
        public IEnumerable<StoredEquipment> Equipments {get { return _equipmentStorage.GetItems(); }}
        public IEnumerable<StoredChest> Chests { get { return _chestStorage.GetItems(); } }
        public IEnumerable<StoredCraftPiece> CraftPieces { get { return _craftPieceStorage.GetItems(); } }
        public IEnumerable<StoredGemstone> Gemstones { get { return _gemstoneStorage.GetItems(); } }
        public IEnumerable<StoredRune> Runes { get { return _runeStorage.GetItems(); } }
        public IEnumerable<StoredEquipmentView> EquipmentViews { get { return _equipmentViewStorage.GetItems(); } }

        /// <summary>
        /// Takes the maximum over every item in every storage, plus one. With stored indices 3 and
        /// 7 the result is 8; with nothing stored, DefaultIfEmpty supplies 0 and the result is 1.
        /// </summary>
        private StoredItemIndex CalculateNewIndex()
        {
            return
                (StoredItemIndex)
                    (this.Select(item => item.Index).DefaultIfEmpty((StoredItemIndex) 0).Max() + 1);
        }

        /// <summary>
        /// Key of an account-dependent boolean in SharedData.
        /// </summary>
        private const string SharedDataReviewedStateName = "IsStorageReviewed";

        public void Load(ServerInteraction.Location location)
        {
            // Read before loading, so this load acts on the value saved by an earlier load.
            bool isStorageReviewed = SharedData.AccountDependent.LoadBool(SharedDataReviewedStateName);
            // The lock acts on Game.Instance.Location.Storage, and only when
            // Game.IsOurNormalLocation() is true.
            LockChangedEvent();
            
                foreach (var itemStorage in _allStorages)
                    itemStorage.Load(location);
                // While the flag reads false, every freshly loaded equipment is marked reviewed.
                if (!isStorageReviewed)
                {
                    foreach (var storedEquipment in _equipmentStorage.GetItems())
                    {
                        storedEquipment.SetReviewed();
                    }
                }
            // Raised once after all categories have loaded, while still locked, and then the lock
            // is released.
            OnItemsChanged.Call();
            UnlockChangedEvent();
            // Saved as true even when nothing was stored, so later loads skip the review marking.
            SharedData.AccountDependent.SaveBool(SharedDataReviewedStateName, true);
        }

        public StoredItem Add(StoredItem candidate)
        {
            // The storages receive the object returned by StoredItemFactory.CreateCopy, not the
            // argument itself.
            candidate = StoredItemFactory.CreateCopy(candidate);

            StoredItem storedItem = null;
            // The first storage whose item class matches handles the item; the later storages
            // never see it.
            foreach (var itemStorage in _allStorages)
            {
                storedItem = itemStorage.Add(candidate);
                if (storedItem != null)
                {
                    break;
                }
            }
            // Raised whether or not any storage accepted the item.
            OnItemsChanged.Call();
            
            Log.Logger.LogFormat("[STORAGE_OPERATION] ADD item {0}, index {1}",storedItem.GetItemId(), storedItem.Index);
            
            return storedItem;
        }

        /// <summary>
        /// The result can be an existing stack entry rather than the added object, so callers
        /// should keep the returned reference.
        /// </summary>
        public TStoredItem AddAndCast<TStoredItem>(TStoredItem candidate) where TStoredItem : StoredItem
        {
            return (TStoredItem)Add(candidate);
        }

        public bool Remove(StoredItemIndex index, int count)
        {
            
            Log.Logger.LogFormat("[STORAGE_OPERATION] REMOVE index {0} count {1}",index, count);
            
            var removed = false;
            // The first storage holding the index handles the removal, and the storages after it
            // are not tried.
            foreach (var itemStorage in _allStorages)
            {
                if (itemStorage.Remove(index, count))
                {
                    removed = true;
                    break;
                }
            }
            // Raised even when nothing was removed.
            OnItemsChanged.Call();
            return removed;
        }

        public bool IsStackable(StoredItem lhs, StoredItem rhs)
        {
            // Both items must report the same item type, and at least one storage must agree. Each
            // storage rejects pairs that are not of its own item class.
            return (lhs.GetItemType() == rhs.GetItemType()) && _allStorages.Any(storage => storage.IsStackable(lhs, rhs));
        }

        public IEnumerable<StoredItem> GetByItemType(ItemEntry.Types.Type type)
        {
            // Lazy filter over the full enumeration, so it reflects the contents at the time it is
            // iterated.
            return this.Where(item => item.GetItemType() == type);
        }

        public IEnumerator<StoredItem> GetEnumerator()
        {
            // Each call starts a fresh walk over the storages from the first one.
            return new ItemStorageEnumerator(_allStorages);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Static, so it acts on Game.Instance.Location.Storage rather than on the instance it is
        /// called through.
        /// </summary>
        public static void LockChangedEvent()
        {
            if (Game.IsOurNormalLocation())
                Game.Instance.Location.Storage.OnItemsChanged.Lock();
        }

        public static void UnlockChangedEvent()
        {
            if (Game.IsOurNormalLocation())
                Game.Instance.Location.Storage.OnItemsChanged.Unlock();
        }

        public void DispatchItemReplaced(StoredEquipment stored, StoredEquipment updatedEquipment)
        {
            // Skipped when nothing is subscribed.
            if (OnItemReplaced != null)
                OnItemReplaced(stored, updatedEquipment);
        }
    }

    /// <summary>
    /// Chains the storages' enumerators into one sequence, moving to the next storage when the
    /// current one runs out.
    /// </summary>
    public class ItemStorageEnumerator : IEnumerator<StoredItem>
    {
        private readonly List<IItemStorage> _storages;
        /// <summary>
        /// Position in _storages of the storage being read.
        /// </summary>
        private int _currentStorageIndex;
        private IEnumerator<StoredItem> _currentEnumerator;
        private StoredItem _currentItem;

        public ItemStorageEnumerator(List<IItemStorage> storages)
        {
            _storages = storages;

            Reset();
        }

        public StoredItem Current { get { return _currentItem; } }

        object System.Collections.IEnumerator.Current { get { return Current; } }

        /// <summary>
        /// With storages holding [a], [], [b]: the first call yields a; the next call skips the
        /// empty second storage and yields b; then it returns false.
        /// </summary>
        public bool MoveNext()
        {
            if (_currentEnumerator.MoveNext())
            {
                _currentItem = _currentEnumerator.Current;
                return true;
            }

            // The loop skips empty storages until one yields an item or the list ends.
            while (++_currentStorageIndex < _storages.Count)
            {
                _currentEnumerator = _storages[_currentStorageIndex].GetEnumerator();
                if (_currentEnumerator.MoveNext())
                {
                    _currentItem = _currentEnumerator.Current;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Needs at least one storage, since it reads index 0 directly; ItemStorage always passes
        /// six. Current is null until the first MoveNext.
        /// </summary>
        public void Reset()
        {
            _currentItem = null;
            _currentStorageIndex = 0;
            _currentEnumerator = _storages[_currentStorageIndex].GetEnumerator();
        }

        /// <summary>
        /// Holds nothing that needs releasing.
        /// </summary>
        public void Dispose() { }
    }


    public class EquipmentStorage : AbstractItemStorage<StoredEquipment>
    {
        public EquipmentStorage(Func<StoredItemIndex> getNewIndex) : base(getNewIndex)
        {
        }

        public override IEnumerable<StoredEquipment> LoadConcrete(ServerInteraction.Location location)
        {

            // The list is built so that each extension is read once, even though the pairs are
            // enumerated twice below.
            var withEntries = location.StoredItemsList.Where(data => data.Item.Type == ItemEntry.Types.Type.EQUIPMENT_ITEM)
                .Select(data => new StoredItemWithEntry {StoredItem = data, Entry = data.Item.GetExtension<EquipmentEntry>(EquipmentEntry.Ext)}).ToList();
            // One batched preload over the distinct equipment ids, run before any StoredEquipment
            // is constructed.
            DataHelper.EquipmentData.PreloadEquipmentsRange(withEntries.Select(e=>e.Entry.EquipmentId).Distinct().ToList());
            // Lazy query; AbstractItemStorage.Load materializes it.
            var equipments =
                withEntries.Select(e=>new StoredEquipment(e.Entry, (StoredItemIndex)e.StoredItem.Index, e.StoredItem.Count));
            return equipments;
        }

        protected override bool IsStackableConcrete(StoredEquipment lhs, StoredEquipment rhs)
        {
            // Stacking is compared on the equipment entries through StoredItemFactory.
            return StoredItemFactory.IsStackable(lhs.Entry, rhs.Entry);
        }

        /// <summary>
        /// Called only for equipment removed entirely from storage.
        /// </summary>
        protected override void OnRemoveItem(StoredEquipment item)
        {
            item.OnRemoveFromStorage();
        }

        /// <summary>
        /// Pairs a raw server item with its parsed extension.
        /// </summary>
        private struct StoredItemWithEntry
        {
            public Sh.ServerInteraction.StoredItem StoredItem;
            public EquipmentEntry Entry;
        }
    }

    public class ChestStorage : AbstractItemStorage<StoredChest>
    {
        public ChestStorage(Func<StoredItemIndex> getNewIndex) : base(getNewIndex)
        {
        }

        public override IEnumerable<StoredChest> LoadConcrete(ServerInteraction.Location location)
        {

            var withEntries = location.StoredItemsList.Where(data => data.Item.Type == ItemEntry.Types.Type.CHEST_ITEM)
                .Select(data => new StoredItemWithEntry {StoredItem = data, Entry = data.Item.GetExtension<ChestEntry>(ChestEntry.Ext)}).ToList();
            // Chest definitions for all distinct ids are preloaded before GetChest is called per
            // item.
            DataHelper.Chests.PreloadRange(withEntries.Select(e => e.Entry.ChestId).Distinct().ToList());

            var chests = withEntries.Select(e => new StoredChest(DataHelper.Chests.GetChest(e.Entry.ChestId), (StoredItemIndex) e.StoredItem.Index, e.StoredItem.Count));

            return chests;
        }

        protected override bool IsStackableConcrete(StoredChest lhs, StoredChest rhs)
        {
            // Chests stack purely by definition id, so two chests with the same id merge counts.
            return lhs.Chest.Id == rhs.Chest.Id;
        }

        private struct StoredItemWithEntry
        {
            public Sh.ServerInteraction.StoredItem StoredItem;
            public ChestEntry Entry;
        }
    }

    public class CraftPieceStorage : AbstractItemStorage<StoredCraftPiece>
    {
        public CraftPieceStorage(Func<StoredItemIndex> getNewIndex) : base(getNewIndex)
        {
        }

        public override IEnumerable<StoredCraftPiece> LoadConcrete(ServerInteraction.Location location)
        {

            var withEntries = location.StoredItemsList.Where(data => data.Item.Type == ItemEntry.Types.Type.CRAFT_PIECE_ITEM)
                .Select(data => new StoredItemWithEntry { StoredItem = data, Entry = data.Item.GetExtension<CraftPieceEntry>(CraftPieceEntry.Ext) }).ToList();
            // Craft piece definitions for all distinct ids are preloaded before GetCraftPiece is
            // called per item.
            DataHelper.Craft.PreloadCraftPieces(withEntries.Select(e => e.Entry.CraftPieceId).Distinct().ToList());


            var pieces = withEntries
                .Select(e => new StoredCraftPiece(DataHelper.Craft.GetCraftPiece(e.Entry.CraftPieceId), (StoredItemIndex)e.StoredItem.Index, e.StoredItem.Count));

            return pieces;
        }

        protected override bool IsStackableConcrete(StoredCraftPiece lhs, StoredCraftPiece rhs)
        {
            // Pieces stack by definition id.
            return lhs.Description.Id == rhs.Description.Id;
        }

        private struct StoredItemWithEntry
        {
            public Sh.ServerInteraction.StoredItem StoredItem;
            public CraftPieceEntry Entry;
        }
    }

    public class EquipmentViewStorage : AbstractItemStorage<StoredEquipmentView>
    {
        public EquipmentViewStorage(Func<StoredItemIndex> getNewIndex) : base(getNewIndex)
        {
        }

        public override IEnumerable<StoredEquipmentView> LoadConcrete(ServerInteraction.Location location)
        {
            // No preload is done here; the view is looked up per item when the query is
            // materialized.
            return
                location.StoredItemsList.Where(
                    data => data.Item.Type == ItemEntry.Types.Type.EQUIPMENT_VIEW_ITEM)
                    .Select(
                        data =>
                            new StoredEquipmentView(
                                DataHelper.EquipmentData.GetEquipmentView(
                                    data.Item.GetExtension<EquipmentViewEntry>(EquipmentViewEntry.Ext).ViewId),
                                (StoredItemIndex)data.Index, data.Count));
        }

        protected override bool IsStackableConcrete(StoredEquipmentView lhs, StoredEquipmentView rhs)
        {
            return lhs.GetItemId() == rhs.GetItemId();
        }
    }

    public class GemstoneStorage : AbstractItemStorage<StoredGemstone>
    {
        public GemstoneStorage(Func<StoredItemIndex> getNewIndex) : base(getNewIndex)
        {
        }

        public override IEnumerable<StoredGemstone> LoadConcrete(ServerInteraction.Location location)
        {
            // The stone's data comes straight from the extension, with no definition lookup.
            return location.StoredItemsList.Where(data => data.Item.Type == ItemEntry.Types.Type.GEM_STONE_ITEM)
                .Select(data => new StoredGemstone(data.Item.GetExtension<GemstoneItemEntry>(GemstoneItemEntry.Ext).Gemstone, (StoredItemIndex) data.Index, data.Count));
        }

        protected override bool IsStackableConcrete(StoredGemstone lhs, StoredGemstone rhs)
        {
            // Both id and experience must match: two stones of id 4 with experience 0 stack, but
            // experience 0 and 10 stay separate entries.
            return lhs.Entry.GemstoneId == rhs.Entry.GemstoneId && lhs.Entry.Experience == rhs.Entry.Experience;
        }
    }

    public class RuneStorage : AbstractItemStorage<StoredRune>
    {
        public RuneStorage(Func<StoredItemIndex> getNewIndex) : base(getNewIndex)
        {
        }

        public override IEnumerable<StoredRune> LoadConcrete(ServerInteraction.Location location)
        {
            // Each rune definition is looked up per item by its extension id.
            return
                location.StoredItemsList.Where(data => data.Item.Type == ItemEntry.Types.Type.RUNE_ITEM)
                    .Select(data => new StoredRune(DataHelper.Runes.GetRune(data.Item.GetExtension<RuneEntry>(RuneEntry.Ext).Id), (StoredItemIndex)data.Index, data.Count));
        }

        protected override bool IsStackableConcrete(StoredRune lhs, StoredRune rhs)
        {
            // Runes stack by item id.
            return lhs.GetItemId() == rhs.GetItemId();
        }
    }
}

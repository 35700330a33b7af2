/*
 * Keeps one kind of stored item in memory for a single storage category, while subclasses build
 * the items from a server location and decide which two items stack. Load replaces the contents
 * wholesale. Add either merges an item into an existing stack or appends it under an index from
 * the injected index source. Remove takes a count away from the entries with a given index,
 * starting with the last one in the list. Two lists hold the same items, one typed and one as
 * StoredItem, and every add and remove updates both.
 */
using System;
using System.Collections.Generic;
using Sh.ServerInteraction;
using System.Linq;
using Sh.Settings;

namespace Sh.Storage
{
    public abstract class AbstractItemStorage<TItem> : IItemStorage where TItem : StoredItem
    {
        private readonly List<TItem> _items = new List<TItem>();
        /// <summary>
        /// Holds the same objects as _items in the same order. Enumeration reads this list, so a
        /// change made to only one of the two lists would hide items from enumeration or leave
        /// removed ones in it.
        /// </summary>
        private readonly List<StoredItem> _castedItems = new List<StoredItem>(); 
        private readonly Func<StoredItemIndex> _getNewIndex;

        protected AbstractItemStorage(Func<StoredItemIndex> getNewIndex)
        {
            _getNewIndex = getNewIndex;
        }

        public abstract IEnumerable<TItem> LoadConcrete(ServerInteraction.Location location);
        protected abstract bool IsStackableConcrete(TItem lhs, TItem rhs);

        public void Load(ServerInteraction.Location location)
        {
            // The result is materialized before the clear. A lazy query from LoadConcrete
            // therefore runs once, both lists share the same objects, and if the query throws the
            // old contents stay as they were.
            var items = LoadConcrete(location).ToList();
            _items.Clear();
            _items.AddRange(items);
            _castedItems.Clear();
            _castedItems.AddRange(items.Cast<StoredItem>());
        }

        public virtual StoredItem Add(StoredItem candidate)
        {
            var item = candidate as TItem;
            // Returns null for items of another class. ItemStorage reads null as "not mine" and
            // offers the item to the next storage.
            return item != null ? AddConcrete(item) : null;
        }

        private StoredItem AddConcrete(TItem item)
        {
            StoredItem addedItem;
            // On a match, the incoming count is added to the first stackable entry and that entry
            // is returned, so the incoming object itself is not stored. For example, a stored
            // count of 3 plus an incoming 2 gives one entry of 5.
            var fitItem = FindItemToStack(item);
            if (fitItem != null)
            {
                fitItem.Count += item.Count;
                addedItem = fitItem;
            }
            else
            {
                // Only unstacked items get a fresh index.
                item.SetRecalculatedIndex(_getNewIndex());
                _items.Add(item);
                _castedItems.Add(item);
                addedItem = item;
            }

            return addedItem;
        }

        public virtual bool Remove(StoredItemIndex index, int count)
        {
            var storedItems = _items.Where(item => item.Index == index).ToList();
            if (storedItems.Count == 0)
                return false;

            var countLeft = count;

            // Takes from the last matching entry backwards. With entries of index 5 holding 2 and
            // 4 and a request for 5: the 4 is removed (1 left to take), then the 2 drops to 1.
            while (countLeft > 0 && storedItems.Count > 0)
            {
                var storedItem = storedItems[storedItems.Count - 1];

                // Compares against countLeft, so several entries sharing an index never give
                // up more than was asked for.
                if (storedItem.Count > countLeft)
                {
                    storedItem.Count -= countLeft;
                    countLeft = 0;
                }
                else
                {
                    countLeft -= storedItem.Count;
                    _items.Remove(storedItem);
                    _castedItems.Remove(storedItem);
                    OnRemoveItem(storedItem);
                    storedItems.RemoveAt(storedItems.Count-1);
                }

            }

            // True once any entry with the index existed, however much of count was covered.
            return true;
        }

        /// <summary>
        /// Runs only for entries removed entirely, not for ones whose count was reduced.
        /// </summary>
        protected virtual void OnRemoveItem(TItem item)
        {
        }

        public virtual bool IsStackable(StoredItem lhs, StoredItem rhs)
        {
            var lhsTyped = lhs as TItem;
            var rhsTyped = rhs as TItem;
            return lhsTyped != null && rhsTyped != null && IsStackableConcrete(lhsTyped, rhsTyped);
        }

        protected TItem FindItemToStack(TItem item)
        {
            return _items.FirstOrDefault(storedItem => IsStackable(storedItem, item));
        }

        public IEnumerable<TItem> GetItems()
        {
            return _items;
        }

        public System.Collections.Generic.IEnumerator<StoredItem> GetEnumerator()
        {
            return _castedItems.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

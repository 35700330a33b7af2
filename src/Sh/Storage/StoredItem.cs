using Sh.Settings;
using Sh.UI.Helpers;
using Sh.Units;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Components;
using UnityEngine;

namespace Sh.Storage
{
    /// <summary>
    /// An item in the player's storage: its index and count, and what the inventory shows of it.
    /// </summary>
    public abstract class StoredItem
    {
        protected StoredItem(StoredItemIndex index, int count)
        {
            Index = index;
            Count = count;
        }

        public StoredItemIndex Index { get; private set; }

        public int Count { get; set; }

        /// <summary>
        /// Whether the player may change the item where it is shown (e.g. not on a visited unit).
        /// </summary>
        public bool CanChangeStoredItem { get; set; } = true;

        public void SetRecalculatedIndex(StoredItemIndex index)
        {
            Index = index;
        }

        public abstract string GetName();
        public abstract bool ShouldBeShownInInventory();
        public abstract bool IsNewItem();
        protected abstract string GetIconName();
        public abstract int GetItemId();
        public abstract Rarity GetRarity();
        public abstract ItemEntry.Types.Type GetItemType();
        public abstract void OnClick(InventoryItem inventoryItem);
        public abstract bool ShouldDisplayAsStack();

        public virtual bool HasColor()
        {
            return false;
        }

        public virtual Color GetColor()
        {
            return Color.white;
        }

        /// <summary>
        /// Items that can be sold for resources say so and give their price for one.
        /// </summary>
        public virtual bool HasSellPrice()
        {
            return false;
        }

        public virtual ResourcesCollection GetSellPrice()
        {
            return ResourcesCollection.CreateEmpty();
        }

        public string GetIcon()
        {
            return GetIconName();
        }

        public virtual IIconApplier GetIconApplier()
        {
            return new DynamicIconApplier(GetIconName());
        }

        /// <summary>
        /// A stored kind that draws its slot differently changes the options here.
        /// </summary>
        public virtual SlotVisualOptions DecorateSlot(SlotVisualOptions options)
        {
            return options;
        }

        public virtual IInventoryItemRefreshAdapter CreatereViewRefreshAdapter(Unit unit)
        {
            return new InventoryItemStoredItemRefreshAdapter(this, unit);
        }

        public override string ToString()
        {
            return GetType().Name + " " + GetItemId() + " [" + Index + "] x" + Count;
        }
    }
}

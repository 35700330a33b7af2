/*
 * Holds the data for one inventory carousel cell. Only CurrentUnit can change, and the carousel's
 * UpdateUnit is what changes it. Equality and hashing use only the index number.
 */
using Sh.Storage;
using Sh.Units;

namespace Sh.UnityUI.Inventory
{
	public class InventoryCarouselData
	{
		public Unit CurrentUnit
		{
			get;
			set;
		}

		public readonly StoredItem Item;

		public readonly bool AllowDrag;

		public readonly bool FromStorage;

		public readonly InventoryItemIndex Index;

		public InventoryCarouselData(StoredItem item, Sh.Units.Unit unit, bool allowDrag, bool fromStorage, int index)
		{
			this.Item = item;
			this.CurrentUnit = unit;
			this.AllowDrag = allowDrag;
			this.FromStorage = fromStorage;
			this.Index = new InventoryItemIndex(index);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			InventoryCarouselData inventoryCarouselData = obj as InventoryCarouselData;
			// Two entries are equal whenever their index numbers match, whatever their item or
			// flags. An entry at index 4 equals any other entry at index 4.
			return inventoryCarouselData != null && inventoryCarouselData.Index.Index == this.Index.Index;
		}

		public override int GetHashCode()
		{
			// The hash is the index itself, matching Equals: an entry at index 4 hashes to 4.
			return this.Index.Index;
		}
	}
	/// <summary>
	/// Wraps an int index. It has no equality of its own, so callers compare the Index field.
	/// </summary>
	public class InventoryItemIndex
	{
		public readonly int Index;

		public InventoryItemIndex(int index)
		{
			this.Index = index;
		}
	}
}

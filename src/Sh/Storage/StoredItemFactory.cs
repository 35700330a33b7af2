/*
 * Builds stored items for use outside the storage, each with StoredItemIndex.Invalid as its index,
 * and makes copies of stored items that keep the index and count. CreateCopy tries each known type
 * in turn with an as-cast and rebuilds the item from its description; an unknown type throws
 * ArgumentException. IsStackable decides by equality whether two equipment entries may share a
 * stack.
 */
using System;
using Sh.Settings;

namespace Sh.Storage
{
    /// <summary>
    /// Stored items outside the storage ("candidates", without an index yet) to show, share or
    /// add, and copies of stored ones.
    /// </summary>
    public static class StoredItemFactory
    {
        /// <summary>
        /// The count defaults to 1 for equipment and equipment views; gemstones, runes, chests and
        /// craft pieces must be given a count.
        /// </summary>
        public static StoredEquipment CreateEquipmentCandidate(EquipmentEntry entry, int count = 1)
        {
            return new StoredEquipment(entry, StoredItemIndex.Invalid, count);
        }

        public static StoredEquipmentView CreateEquipmentViewCandidate(EquipmentView view, int count = 1)
        {
            return new StoredEquipmentView(view, StoredItemIndex.Invalid, count);
        }

        public static StoredGemstone CreateGemstoneCandidate(GemstoneEntry entry, int count)
        {
            return new StoredGemstone(entry, StoredItemIndex.Invalid, count);
        }

        public static StoredRune CreateRuneCandidate(Rune rune, int count)
        {
            return new StoredRune(rune, StoredItemIndex.Invalid, count);
        }

        public static StoredChest CreateChestCandidate(Chest chest, int count)
        {
            return new StoredChest(chest, StoredItemIndex.Invalid, count);
        }

        public static StoredCraftPiece CreateCraftPieceCandidate(CraftPiece craftPiece, int count)
        {
            return new StoredCraftPiece(craftPiece, StoredItemIndex.Invalid, count);
        }

        /// <summary>
        /// The same item with the same index and count, as a new object.
        /// </summary>
        public static StoredItem CreateCopy(StoredItem item)
        {
            // The first matching type returns at once. A null item matches none of the casts and
            // reaches the throw at the end.
            var equipment = item as StoredEquipment;
            if (equipment != null)
            {
                return new StoredEquipment(equipment.Entry, item.Index, item.Count);
            }
            var view = item as StoredEquipmentView;
            if (view != null)
            {
                return new StoredEquipmentView(view.GetEquipmentView(), item.Index, item.Count);
            }
            var gemstone = item as StoredGemstone;
            if (gemstone != null)
            {
                return new StoredGemstone(gemstone.Entry, item.Index, item.Count);
            }
            var rune = item as StoredRune;
            if (rune != null)
            {
                return new StoredRune(rune.Description, item.Index, item.Count);
            }
            var chest = item as StoredChest;
            if (chest != null)
            {
                // Opened is not a constructor argument, so it is set afterwards to carry the
                // chest's opened state into the copy.
                return new StoredChest(chest.Chest, item.Index, item.Count) { Opened = chest.Opened };
            }
            var craftPiece = item as StoredCraftPiece;
            if (craftPiece != null)
            {
                return new StoredCraftPiece(craftPiece.Description, item.Index, item.Count);
            }
            var resource = item as StoredResourceItem;
            if (resource != null)
            {
                // A resource copy gets StoredItemIndex.Invalid from its constructor, whatever the
                // source's index.
                return new StoredResourceItem(resource.Type, item.Count);
            }
            if (item is StoredTourneyTicket)
            {
                return new StoredTourneyTicket(item.Count);
            }
            // Reached by null or by any StoredItem type not listed above, such as StoredPresent;
            // for null the message ends right after the word item.
            throw new ArgumentException("StoredItemFactory.CreateCopy: unknown item " + item);
        }

        /// <summary>
        /// Equipments stack when they are the same in every field (same equipment, tier, stats,
        /// gemstones, rune).
        /// </summary>
        public static bool IsStackable(EquipmentEntry lhs, EquipmentEntry rhs)
        {
            // A null left side is never stackable; a null right side goes to Equals, which
            // decides.
            return lhs != null && lhs.Equals(rhs);
        }
    }
}

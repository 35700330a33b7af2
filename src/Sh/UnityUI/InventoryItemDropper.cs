/*
 * Decides what happens when one drag item is dropped onto another and runs the matching equipment
 * move. An item equipped on a unit goes back to storage only when it is dropped on an object with
 * an InventoryPageControl. A stored item is equipped only through the slot-recipient entry point.
 * Each method returns whether the drop was handled.
 */
using System;
using Sh.Crusade;
using Sh.Storage;
using Sh.Units;
using Sh.Utils.Log;

namespace Sh.UnityUI
{
    public static class InventoryItemDropper
    {
        public static bool TryDropSlotRecipiient(DragItemBase draggedItem, DragItemBase interactedItem)
        {
            return TryDrop(draggedItem, interactedItem, true);
        }

        public static bool TryDropStorageRecipiient(DragItemBase draggedItem, DragItemBase interactedItem)
        {
            return TryDrop(draggedItem, interactedItem, false);
        }

        /// <summary>
        /// Succeeds only when the dragged item is an InventoryItem and a unit can be found, first
        /// from the dragged slot and then from the target slot.
        /// </summary>
        private static bool IsEquipOrUnequipPossible(DragItemBase draggedItem, DragItemBase interactedItem)
        {
            InventoryItem draggedSlot = draggedItem as InventoryItem;
            if (draggedSlot == null)
            {
                return false;
            }
            InventoryItem interactiveSlot = interactedItem as InventoryItem;
            Unit unit = draggedSlot.Unit;
            if (unit == null && interactiveSlot != null)
            {
                unit = interactiveSlot.Unit;
            }
            return unit != null;
        }

        /// <summary>
        /// slotRecipient limits only the storage-to-unit direction. Unequipping does not check it.
        /// </summary>
        private static bool TryDrop(DragItemBase draggedItem, DragItemBase interactedItem, bool slotRecipient)
        {
            InventoryItem inventoryItem = draggedItem as InventoryItem;
            if (inventoryItem == null)
            {
                return false;
            }
            if (!IsEquipOrUnequipPossible(draggedItem, interactedItem))
            {
                return false;
            }
            if (inventoryItem.IsEquipmentOnUnit())
            {
                if (interactedItem.GetComponent<InventoryPageControl>() == null)
                {
                    return false;
                }
                return TryDropToStore(inventoryItem);
            }
            return slotRecipient && TryDropItemOnUnit(inventoryItem);
        }

        private static bool TryDropItemOnUnit(InventoryItem draggedSlot)
        {
            if (!(draggedSlot.StoredItem is StoredEquipment storedEquipment))
            {
                return false;
            }
            Unit unit = draggedSlot.Unit;
            UnitEquipmentContainer equipmentContainer = unit.GetEquipmentContainer();
            // The amount moved is capped by the unit stack size. For example, 7 stored items with
            // a maximum stack of 5 move 5.
            int moveCount = Math.Min(storedEquipment.Description.MaxUnitStackSize, storedEquipment.Count);
            if (!equipmentContainer.HasEquipment(storedEquipment.Description.Type))
            {
                // For a type with no equipment yet, an accessory also needs a slot that accepts
                // that type and is open.
                if (UnitAccessoriesSlots.IsAccessory(storedEquipment.Description.Type) && (!unit.GetAccessories().SlotAccepted(storedEquipment.Description.Type) || !unit.GetAccessories().IsOpen(storedEquipment.Description.Type)))
                {
                    return false;
                }
                MoveEquipmentToUnitOperator.Perform(unit, storedEquipment, moveCount);
                return true;
            }
            if (equipmentContainer.HasEquipment(storedEquipment))
            {
                UnitEquipment equipment = equipmentContainer.GetEquipment(storedEquipment);
                // When the same item is already equipped, the stack is only topped up. For
                // example, with a maximum of 5, 4 stored and 3 equipped, min(4, 5 - 3) moves 2. A
                // full stack moves nothing but still counts as handled.
                moveCount = Math.Min(moveCount, storedEquipment.Description.MaxUnitStackSize - equipment.Count);
                if (moveCount > 0)
                {
                    MoveEquipmentToUnitOperator.Perform(unit, storedEquipment, moveCount);
                }
                return true;
            }
            // A different item of the same type is swapped out, but only if both CanEquip and
            // CanChange allow it.
            UnitEquipment replacedEquipment = equipmentContainer.GetEquipment(storedEquipment.Description.Type);
            if (equipmentContainer.CanEquip(storedEquipment) && equipmentContainer.CanChange(storedEquipment))
            {
                MoveEquipmentToUnitOperator.Perform(unit, replacedEquipment, storedEquipment, moveCount);
                return true;
            }
            return false;
        }

        private static bool TryDropToStore(InventoryItem draggedSlot)
        {
            if (!(draggedSlot.StoredItem is StoredEquipment storedEquipment))
            {
                return false;
            }
            Unit unit = draggedSlot.Unit;
            UnitEquipmentContainer equipmentContainer = unit.GetEquipmentContainer();
            // The unit's matching equipment is moved to storage, using the count of the dragged
            // stored item.
            MoveEquipmentToStorageOperator.Perform(draggedSlot.Unit, equipmentContainer.GetEquipment(storedEquipment), storedEquipment.Count);
            return true;
        }
    }
}

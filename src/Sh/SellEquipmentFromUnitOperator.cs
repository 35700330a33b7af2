/*
 * Sells count pieces of an equipment from a unit's slot. In order, it checks that the unit is not
 * in queue, that it holds equipment of that type, that the slot's equipment has a sell price, and
 * that the slot has at least count pieces. The first failed check logs an error and stops.
 */
using Sh.ServerInteraction;
using Sh.Storage;
using Sh.Units;
using Sh.Utils.Log;

namespace Sh
{
    public static class SellEquipmentFromUnitOperator
    {
        public static void Perform(Unit unit, StoredEquipment equipment, int count)
        {
            if (unit.InQueue)
            {
                Logger.Error("cannot sell item from this unit");
                return;
            }
            UnitEquipmentContainer unitEquipment = unit.GetEquipmentContainer();
            if (!unitEquipment.HasEquipment(equipment.Description.Type))
            {
                Logger.Error("no item at " + equipment.Description.Type);
                return;
            }
            UnitEquipment slot = unitEquipment.GetEquipment(equipment);
            if (!slot.Equipment.HasSellPrice)
            {
                Logger.Error("item has no sell price");
                return;
            }
            if (slot.Count < count)
            {
                Logger.Error("not enough items at " + equipment.GetItemType());
                return;
            }


            // The local changes follow the send without waiting for a reply. Resources grow by the
            // sell price times count, so a price of 40 and a count of 3 adds 120, and then the
            // slot loses count pieces.
            ItemCommand.SendSellEquipmentFromUnit(unit, equipment.Description.Type, 0, count);
            Game.Instance.Location.OurResources.DeltaResources(equipment.GetSellPrice().Multiply(count));
            unitEquipment.RemoveEquipment(slot, count);
            // Runs after the removal so it sees the unit's reduced equipment.
            unitEquipment.RemoveEquipmentByRestrictions();
        }
    }
}

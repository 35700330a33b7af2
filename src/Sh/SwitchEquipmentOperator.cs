/*
 * Checks whether equipment from storage can be switched with equipment on a unit. Both must be
 * non-null, have the same item type and be stackable together. A failed check returns silently,
 * and when all pass a warning is logged.
 */
using Sh.Storage;
using Sh.Units;
using Sh.Utils.Log;

namespace Sh
{
    public static class SwitchEquipmentOperator
    {
        public static void Perform(Unit unit, StoredEquipment slotFromStorage, StoredEquipment slotOnUnit, int count)
        {
            if (slotFromStorage == null || slotOnUnit == null)
            {
                return;
            }
            if (slotFromStorage.GetItemType() != slotOnUnit.GetItemType())
            {
                return;
            }

            if (!ItemStorage.IsStackable(slotFromStorage.BaseItemEntry, slotOnUnit.BaseItemEntry))
            {
                return;
            }
            Logger.Warning("Not implemented!");


        }
    }
}

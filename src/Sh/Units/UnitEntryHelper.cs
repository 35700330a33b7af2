/*
 * Derives a unit's fighter stat and battle class from server unit data. The UnitEntry and
 * BattleUnit overloads pass their slot list and base equipment list into one shared search.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.Units
{
    public static class UnitEntryHelper
    {
        /// <summary>
        /// A missing FIGHTER stat yields 0, and a present value is truncated to int.
        /// </summary>
        public static int GetFighterStat(UnitEntry unitEntry) =>
            (int) (unitEntry.BaseStatsList.FirstOrDefault(s => s.Type == UnitStat.FIGHTER)?.Value ?? 0);

        public static BattleClassType GetBattleClass(
            IEnumerable<UnitEquipmentSlot> equipmentSlots,
            IEnumerable<EquipmentEntry> baseEquipments)
        {
            // Equipped slots are searched first, so a weapon in a slot decides the class before
            // any default weapon from the second list.
            foreach (UnitEquipmentSlot unitEquipmentSlot in equipmentSlots)
            {
                Equipment equipment = DataHelper.EquipmentData.GetEquipment(unitEquipmentSlot.Equipment.EquipmentId);
                if (equipment.Type == EquipmentType.WEAPON_EQUIPMENT)
                {
                    return equipment.BattleClass;
                }
            }

            foreach (EquipmentEntry entry in baseEquipments)
            {
                Equipment equipment = DataHelper.EquipmentData.GetDefaultEquipment(entry.EquipmentId);
                if (equipment.Type == EquipmentType.WEAPON_EQUIPMENT)
                {
                    return equipment.BattleClass;
                }
            }

            // Reached when neither list holds a weapon, including when both lists are empty.
            return BattleClassType.UNKNOWN_BATTLE_CLASS_TYPE;
        }

        public static BattleClassType GetBattleClass(UnitEntry unitEntry)
            => GetBattleClass(unitEntry.SlotsList, unitEntry.BaseEquipmentsList);

        public static BattleClassType GetBattleClass(BattleUnit battleUnit)
            => GetBattleClass(battleUnit.SlotsList, battleUnit.DefaultItemsList);
    }
}

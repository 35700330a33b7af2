/*
 * Creates units and unit records locally, without a server round trip. `Generate` rolls a new
 * `UnitEntry` from a `GeneratedUnit` template: random stats, potential, name and default
 * equipment, with `RandomizeSex` choosing the sex separately by weight. Other methods build
 * portrait-layer `Unit` game objects from `UnitInfo`, a banished father, an unborn child or a copy
 * of an existing entry. `UnitToProto` and its helpers turn a live `Unit` back into a `UnitEntry`.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Animations;
using Sh.ServerInteraction.OfflineMode.Generators;
using Sh.Settings;
using Sh.Units;
using Sh.Units.Stats;
using UnityEngine;
using Random = UnityEngine.Random;
using UnitStatValue = Sh.Settings.UnitStatValue;

namespace Sh.ServerInteraction.OfflineMode
{
    public static class OfflineUnitGenerator
    {
        public static UnitEntry GenerateEntryFromUnitInfo(UnitInfo unitInfo)
        {
            // The id is -1 because the entry is not registered in the location's units. Fields the
            // `UnitInfo` does not carry, such as current stats and pregnancy, are left null.
            return new UnitEntry(-1, unitInfo.Sex, false, unitInfo.Name, unitInfo.PotentialId,
                unitInfo.BaseStatsList, null, null, null, null,
                unitInfo.EquipmentSlotsList, unitInfo.BaseEquipmentsList, null);
        }

        public static Unit GenerateFromUnitInfo(UnitInfo unitInfo)
        {
            // The game object is put on the "Portraits" layer and named after the unit so it can
            // be told apart in the scene.
            var gameObject = new GameObject
            {
                name = string.Format("Prize unit (name {0})", unitInfo.Name),
                layer = LayerMask.NameToLayer("Portraits")
            };
            var unit = gameObject.AddComponent<Unit>();
            unit.UnitName = unitInfo.Name;
            unit.GetStats().LoadBaseValues(unitInfo.BaseStatsList);
            foreach (var equipmentEntry in unitInfo.BaseEquipmentsList)
            {
                unit.GetDefaultEquipmentContainer().Add(equipmentEntry.EquipmentId, equipmentEntry.TierId);
            }

            unit.Sex = unitInfo.Sex;
            // The unit is moved to the spawn system's out point and drawn at 1.75 scale, facing
            // left and idle.
            unit.transform.position = SpawnSystem.GetOutPoint();
            unit.transform.localScale = new Vector3(1.75f, 1.75f);
            var animation = unit.SkeletonAnimation;
            animation.SetDirection(AnimationDirection.LEFT);
            animation.SetAnimation(AnimationData.IDLE);
            // The skin is refreshed last, after sex and default equipment have been set on the
            // unit.
            unit.VisualController.RefreshSkin();
            return unit;
        }

        /// <summary>
        /// `accepted` and `sex` are written to the entry as given. When `withClassesStats` is
        /// false, class stats are dropped from the entry's stat list.
        /// </summary>
        public static UnitEntry Generate(GeneratedUnit unit, bool accepted, bool withClassesStats, Sex sex)
        {
            var stats = GenerateStats(unit);
            var uiStats = new List<UnitStatValue>();
            var diseaseStats = new List<UnitStatValue>();

            foreach (var item in stats)
            {
                if (!withClassesStats && UnitStatsHelper.IsClassStat(item)) continue;
                // Health is replaced by a corrected value computed from the full rolled list,
                // class stats included, so it can differ from the raw roll.
                uiStats.Add(item.Type == UnitStat.HEALTH ? DataHelper.StatData.GetCorrectedHealth(stats) : item);
            }

            // Each call takes a new id from the location's unit counter, even if the caller later
            // throws the entry away.
            var entryId = Game.Instance.Location.Units.IncrementUnitId();
            // `Random.Range` with ints excludes its upper bound, so the +1 makes `Max` reachable:
            // Min 2 and Max 4 give 2, 3 or 4. The disease stat list is passed empty.
            var entry = new UnitEntry(entryId, sex, accepted, UnitNamesFactory.GenerateName(sex),
                Random.Range(unit.Potential.Min, unit.Potential.Max + 1), uiStats, null, null, null, diseaseStats,
                null, GenerateDefaultEquipmentEntryList(unit));
            return entry;
        }

        /// <summary>
        /// Builds one equipment entry per default item group by picking an item at random, then one
        /// of that item's ids at random. Every group and every chosen item must be non-empty:
        /// `Random.Range(0, 0)` returns 0, and there is no element 0 to read.
        /// </summary>
        private static List<EquipmentEntry> GenerateDefaultEquipmentEntryList(GeneratedUnit unit)
        {
            var defaultEquipmentEntryList = new List<EquipmentEntry>();
            foreach (DefaultItemGroup itemGroup in unit.DefaultItemGroupsList)
            {
                var itemsCount = itemGroup.ItemsList.Count;
                var itemIndex = Random.Range(0, itemsCount);
                RestrictedItem item = itemGroup.ItemsList[itemIndex];

                var idsCount = item.IdsList.Count;
                itemIndex = Random.Range(0, idsCount);
                var itemId = item.IdsList[itemIndex];
                defaultEquipmentEntryList.Add(
                    OfflineDataGenerator.CreateDefaultEquipmentEntry(itemId));
            }

            return defaultEquipmentEntryList;
        }

        /// <summary>
        /// Rolls one stat value per interval in the template, keeping the template's order.
        /// </summary>
        private static IList<UnitStatValue> GenerateStats(GeneratedUnit unit)
        {
            IList<UnitStatValue> stats = new List<UnitStatValue>();
            foreach (var statInterval in unit.StatsList)
                stats.Add(GenerateStat(statInterval));

            return stats;
        }

        public static UnitStatValue GenerateStat(StatInterval interval)
        {
            // `Mathf.RoundToInt` rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
            return new UnitStatValue(interval.Stat, Mathf.RoundToInt(interval.Range.GenerateRandom()));
        }

        /// <summary>
        /// Weighted pick over the template's sex weights. For weights 3 and 1 the total is 4 and
        /// `val` is 1 to 4. Values 1 to 3 fall in the first band (0, 3] and 4 falls in the second
        /// band (3, 4]. A zero weight gives an empty band and is never picked.
        /// </summary>
        public static Sex RandomizeSex(GeneratedUnit unit)
        {
            var totalWeight = unit.SexWeightsList.Sum(item => item.Weight);
            var val = Random.Range(1, totalWeight + 1);

            var offset = 0;
            foreach (var item in unit.SexWeightsList)
            {
                if (offset < val && offset + item.Weight >= val)
                    return item.Sex;
                offset += item.Weight;
            }

            // This is reached when the list is empty or every weight is zero. `Random.Range(1, 1)`
            // returns 1, and no band contains 1.
            throw new System.ArgumentOutOfRangeException("unit", "unreachable value for sex randomization weight");
        }

        /// <summary>
        /// The father is male with potential 0 and no stats. Only the given equipment ids are
        /// filled in, each as a default equipment entry.
        /// </summary>
        public static Unit CreateBanishedFather(string fatherName, IList<int> equipments)
        {
            var fatherGameObject = new GameObject("banished father") {layer = LayerMask.NameToLayer(LayersHelper.LayerPortraits)};
            var unit = fatherGameObject.AddComponent<Unit>();
            var fatherEquipmentsList = new List<EquipmentEntry>();

            foreach (var equipment in equipments)
                fatherEquipmentsList.Add(OfflineDataGenerator.CreateDefaultEquipmentEntry(equipment));

            var entry = new UnitEntry(-1, Sex.MALE, false, fatherName, 0, null, null, null, null, null,
                null, fatherEquipmentsList);
            // This is the same four-step load as in `CreateReadyToBornChild`: main data, base
            // stats, the entry, then current stats.
            unit.LoadMainData(entry, new UnmodifiedUnitStatsContainer());
            unit.GetStats().LoadBaseValues(entry.BaseStatsList);
            unit.Load(entry);
            unit.GetStats().LoadCurrentValues(entry.CurrentStatsList);
            return unit;
        }

        /// <summary>
        /// Name and sex come from the pregnancy state. Potential and default equipment are rolled
        /// from generated-unit template 1.
        /// </summary>
        public static Unit CreateReadyToBornChild(UnitEntry.Types.PregnancyState pregnancy)
        {
            var childSex = pregnancy.Sex;
            var childGameObject = new GameObject("child ready to born");
            var fGeneratedUnit  = DataHelper.GetGeneratedUnit(1);
            childGameObject.layer = LayerMask.NameToLayer(LayersHelper.LayerPortraits);
            var unit = childGameObject.AddComponent<Unit>();
            var playerGameChildEntry = new UnitEntry(-1, childSex, true, pregnancy.Name,
                Random.Range(fGeneratedUnit.Potential.Min, fGeneratedUnit.Potential.Max + 1), null, null, null, null, null, 
                null, GenerateDefaultEquipmentEntryList(fGeneratedUnit));

            // The unit is marked as not yet born before any entry data is loaded into it.
            unit.SetNotBornChild();
            unit.LoadMainData(playerGameChildEntry, new UnmodifiedUnitStatsContainer());
            unit.GetStats().LoadBaseValues(playerGameChildEntry.BaseStatsList);
            unit.Load(playerGameChildEntry);
            unit.GetStats().LoadCurrentValues(playerGameChildEntry.CurrentStatsList);
            return unit;
        }

        public static Unit CreateFakeUnit(UnitEntry entry, IModifiedStatsContainer modifiedStatsContainer, bool healable = true)
        {
            // Copies every field of the entry except the eighth constructor argument, which is
            // forced to 0. A missing heal timestamp becomes null rather than 0.
            var fakeEntry = new UnitEntry(entry.Id, entry.Sex, entry.Accepted, entry.Name, entry.PotentialId,
                entry.BaseStatsList, entry.ChildState, 0, entry.Pregnancy, entry.CurrentStatsList, entry.SlotsList,
                entry.BaseEquipmentsList, entry.HasLastHealTimeStamp ? entry.LastHealTimeStamp : (int?)null, entry.QueueState,
                entry.AcceptedSlotsList, entry.PregnancyCooldown);
            var unit = UnitsManager.CreateUnitFromEntry(fakeEntry, modifiedStatsContainer, healable);
            // The copy is parked at (-100, -100), away from the default origin.
            unit.gameObject.transform.position = new Vector3(-100, -100);
            return unit;
        }

        public static UnitEntry UnitToProto(Unit unit)
        {
            // Accepted is the inverse of being in the queue. The working room id is 0 when the
            // unit has no worker or no current room. The heal timestamp is written as 0.
            var entry = new UnitEntry(
                unit.Id, 
                unit.Sex, 
                !unit.InQueue, 
                unit.UnitName,
                unit.Potential.Id,
                unit.GetStats().GetBaseStatValues().ToList(),
                null,
                unit.GetWorker() != null && unit.GetWorker().GetCurrentWorkingRoomBase() != null ? unit.GetWorker().GetCurrentWorkingRoomBase().Id : 0, 
                null,
                unit.GetStats().GetCurrentStatValues().ToList(),
                UnitSlotsToProto(unit),
                UnitEquipmentsToProto(unit),
                0,
                null,
                AcceptedSlotsToProto(unit),
                null);
            return entry;
        }

        private static IList<UnitEntry.Types.EquipmentSlot> AcceptedSlotsToProto(Unit unit)
        {
            // Returns the same five slots, each with 0, whatever the unit holds.
            return new List<UnitEntry.Types.EquipmentSlot>(){
                new UnitEntry.Types.EquipmentSlot(EquipmentType.ARMOR_EQUIPMENT, 0),
                new UnitEntry.Types.EquipmentSlot(EquipmentType.WEAPON_EQUIPMENT, 0),
                new UnitEntry.Types.EquipmentSlot(EquipmentType.SUPPLY_EQUIPMENT_1, 0),
                new UnitEntry.Types.EquipmentSlot(EquipmentType.SUPPLY_EQUIPMENT_2, 0),
                new UnitEntry.Types.EquipmentSlot(EquipmentType.SUPPLY_EQUIPMENT_3, 0),
            };
        }

        private static IList<EquipmentEntry> UnitEquipmentsToProto(Unit unit)
        {
            var equipmentList = new List<EquipmentEntry>();
            // Only the default equipment container is read here, not the equipped slots.
            foreach (var equipment in unit.GetDefaultEquipmentContainer())
            {
            equipmentList.Add(equipment.EquipmentEntry);
            }
            return equipmentList;
        }

        private static IList<UnitEquipmentSlot> UnitSlotsToProto(Unit unit)
        {
            var slotsList = new List<UnitEquipmentSlot>();
            // Each equipped slot keeps its index and count alongside its equipment entry.
            foreach (var slot in unit.GetEquipmentContainer())
            {
                var equipmentSlot = new UnitEquipmentSlot(slot.EquipmentEntry, slot.Index, slot.Count);
                slotsList.Add(equipmentSlot);
            }

            return slotsList;
        }
    }
}

/*
 * Supplies the unit section of the player's own profile. Average potential and maximum stats are
 * recomputed from the location's units on every property read. Equipments starts as the list
 * passed in and is then kept current from storage: the constructor takes a snapshot of epic and
 * legendary counts in storage and subscribes OnItemsChanged to storage changes. Dispose removes
 * that subscription and should be called when the data is no longer used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using Sh.Storage;
using Sh.Units;
using Sh.Units.Stats;
using UnitStatValue = Sh.Units.Stats.UnitStatValue;

namespace Sh.UnityUI {
    public class OurNormalLocationProfileUnitsData : IProfileUnitsData {
        private static readonly List<Rarity> SuitableRarities = new List<Rarity> {Rarity.EPIC, Rarity.LEGENDARY};

        /// <summary>
        /// The last seen storage count for each suitable rarity, used to turn each storage change
        /// into a delta.
        /// </summary>
        private readonly List<RarityToCount> _equipmentsOnLocation;

        public OurNormalLocationProfileUnitsData(List<RarityToCount> equipments) {
            Equipments = equipments;
            _equipmentsOnLocation = CalculateRaritiesToCountOnLocation();

            Game.Instance.Location.Storage.OnItemsChanged.Add(OnItemsChanged);

            // Runs once right away so that a rarity missing from Equipments but present in storage
            // gets added; the snapshot was just taken, so no delta is added yet.
            OnItemsChanged();
        }

        public float AveragePotential {
            get { return CalculateAveragePotential(); }
        }

        public List<UnitStatValue> MaxStats {
            get { return CalculateMaxStats(); }
        }

        public List<RarityToCount> Equipments { get; private set; }

        public void Dispose() {
            if (Game.LocationExists()) {
                Game.Instance.Location.Storage.OnItemsChanged.Remove(OnItemsChanged);
            }
        }

        /// <summary>
        /// Returns one entry per suitable rarity, EPIC first and then LEGENDARY, holding the summed
        /// stack Count of all stored equipment of that rarity. A rarity with no items still gets an
        /// entry with 0.
        /// </summary>
        private static List<RarityToCount> CalculateRaritiesToCountOnLocation() {
            var list = new List<RarityToCount>();
            List<StoredEquipment> equipments = Game.Instance.Location.Storage.Equipments.ToList();
            foreach (var rarity in SuitableRarities) {
                var rarityToCount = new RarityToCount(rarity, 0);
                list.Add(rarityToCount);

                foreach (var equipment in equipments) {
                    if (equipment.GetRarity() == rarity) {
                        rarityToCount.IncreaseCount(equipment.Count);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Equipments is the caller's list, so additions and count increases made here are visible
        /// through that list. A rarity absent from Equipments is added with its full storage count,
        /// but only when that count is positive.
        /// </summary>
        private void OnItemsChanged() {
            foreach (var actualEquipment in CalculateRaritiesToCountOnLocation()) {
                RarityToCount equipmentOnLocation =
                    _equipmentsOnLocation.FirstOrDefault(element => element.Rarity == actualEquipment.Rarity);
                int delta;
                if (equipmentOnLocation == null) {
                    delta = actualEquipment.Count;
                    _equipmentsOnLocation.Add(actualEquipment);
                } else {
                    // Only increases are passed on; a drop in storage updates the snapshot but leaves
                    // Equipments unchanged. Storage going from 3 to 5 adds 2, going from 5 to 2
                    // adds nothing.
                    delta = Math.Max(actualEquipment.Count - equipmentOnLocation.Count, 0);
                    _equipmentsOnLocation[_equipmentsOnLocation.FindIndex(element => element.Rarity == actualEquipment.Rarity)] =
                        actualEquipment;
                }

                RarityToCount equipment = Equipments.FirstOrDefault(element => element.Rarity == actualEquipment.Rarity);
                if (equipment == null) {
                    if (actualEquipment.Count > 0) {
                        Equipments.Add(actualEquipment);
                    }
                } else {
                    equipment.IncreaseCount(delta);
                }
            }
        }

        /// <summary>
        /// For every unit that is not a child, keeps, for each stat DataHelper reports as visible,
        /// the base value with the highest RoundedInt; on a tie the earlier unit's value stays. The
        /// result follows the order of UnitStatsHelper.GetClassesList and holds only the stats seen
        /// on some unit.
        /// </summary>
        private static List<UnitStatValue> CalculateMaxStats() {
            var maxStatValues = new Dictionary<UnitStat, ParameterValue>();
            foreach (Unit unit in Game.Instance.Location.Units) {
                UnitStats unitStats = unit.GetStats();
                foreach (UnitStat unitStatClass in UnitStatsHelper.GetClassesList()) {
                    if (unit.IsChild() || !DataHelper.IsVisibleStat(unitStats, unitStatClass,
                        LocationResourcesContext.Instance)) {
                        continue;
                    }

                    ParameterValue value = unitStats.GetBase(unitStatClass);
                    if (!maxStatValues.ContainsKey(unitStatClass)) {
                        maxStatValues[unitStatClass] = value;
                        continue;
                    }

                    ParameterValue p = maxStatValues[unitStatClass];
                    if (p.RoundedInt() < value.RoundedInt()) {
                        maxStatValues[unitStatClass] = value;
                    }
                }
            }

            var maxStats = new List<UnitStatValue>(maxStatValues.Count);
            foreach (UnitStat unitStatClass in UnitStatsHelper.GetClassesList()) {
                if (maxStatValues.ContainsKey(unitStatClass)) {
                    maxStats.Add(new UnitStatValue(unitStatClass, maxStatValues[unitStatClass].RoundedInt()));
                }
            }

            return maxStats;
        }

        /// <summary>
        /// Mean of Potential.Id over units that are neither children nor in queue; for three units
        /// with ids 2, 3 and 3 it returns 8 / 3, about 2.67.
        /// </summary>
        private static float CalculateAveragePotential() {
            float res = 0;
            UnitsManager units = Game.Instance.Location.Units;
            int c = 0;
            foreach (Unit unit in units) {
                if (unit.IsChild() || unit.InQueue) {
                    continue;
                }

                res += unit.Potential.Id;
                c++;
            }

            return res / c;
        }
    }
}

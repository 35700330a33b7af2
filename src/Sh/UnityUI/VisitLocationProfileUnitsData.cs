/*
 * Holds the unit profile values received for a visited location; the constructor drops each
 * production stat whose matching resource has no positive amount in maxResources.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Units.Stats;

namespace Sh.UnityUI {
    public class VisitLocationProfileUnitsData : IProfileUnitsData {
        public VisitLocationProfileUnitsData(float potential, List<UnitStatValue> stats, List<RarityToCount> equipments, ResourcesCollection maxResources) {
            AveragePotential = potential;
            MaxStats = stats;
            Equipments = equipments;

            // Iterates over a copy because the loop removes items from MaxStats, which is the list
            // passed in, so the caller's list shrinks as well.
            foreach (var maxStat in MaxStats.ToList()) {
                if (UnitStats.IsProduction(maxStat.GetStat())) {
                    var needResourceType = UnitStats.GetSuitableResourceType(maxStat.GetStat());
                    if (maxResources.Opt(needResourceType, 0) <= 0) {
                        MaxStats.Remove(maxStat);
                    }
                }
            }
        }

        public float AveragePotential { get; private set; }

        public List<UnitStatValue> MaxStats { get; private set; }

        public List<RarityToCount> Equipments { get; private set; }

        public void Dispose() {}
    }
}

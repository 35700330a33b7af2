/*
 * Builds the parameter rows shown for a piece of equipment. It instantiates one parameter slot
 * prefab per damage type or stat and can mark each row as better or worse than an alternative
 * item. Battle parameters combine damage ranges with battle stats, and the damage ranges are
 * summed per type from the default attack and the additional damages. Class parameters cover the
 * class stat list. Each stat row sums the item's flat and relative modifiers, gemstones included,
 * into text such as "+12 +5%". Comparisons use flat stat sums or damage range midpoints, and the
 * returned rows are new, unparented objects.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using Sh.Storage;
using Sh.Units.Stats;
using UnityEngine;

namespace Sh.UnityUI
{
    public class ItemParametersBlockBuilder : MonoBehaviour
    {
        [SerializeField]
        private GameObject parameterPrefab;

        /// <summary>
        /// Names a parameter the builders leave out, and NONE keeps them all. The builders check
        /// only DAMAGE, HEALTH and PRODUCTION.
        /// </summary>
        public enum EquipmentMainStatType
        {
            NONE,
            DAMAGE,
            HEALTH,
            PRODUCTION,
            TIME_REDUCTION
        }

        internal List<GameObject> BuildBattleParameters(StoredEquipment currentEquipment, StoredEquipment alternativeEquipment,
            EquipmentMainStatType exceptParameter = EquipmentMainStatType.NONE)
        {
            List<GameObject> objectList = new List<GameObject>();
            // Excluding DAMAGE drops every damage-type row at once.
            if (exceptParameter != EquipmentMainStatType.DAMAGE)
            {
                objectList.AddRange(BuildDamageParameters(currentEquipment, alternativeEquipment));
            }

            foreach (UnitStat unitStat in UnitStatsHelper.GetBattleParametersList())
            {
                // Excluding HEALTH drops only the HEALTH stat row, and the other battle stats
                // stay.
                if ((unitStat == UnitStat.HEALTH) && (exceptParameter == EquipmentMainStatType.HEALTH))
                {
                    continue;
                }

                // BuildOneStat returns null when the item is null or has no modifier for the stat,
                // so those stats get no row.
                GameObject gameObject = BuildOneStat(unitStat, currentEquipment, GetStatDifferenceType(unitStat, currentEquipment, alternativeEquipment));
                if (gameObject != null)
                {
                    objectList.Add(gameObject);
                }
            }

            return objectList;
        }

        internal List<GameObject> BuildClassesParameters(StoredEquipment currentEquipment, StoredEquipment alternativeEquipment,
            EquipmentMainStatType exceptParameter = EquipmentMainStatType.NONE)
        {
            List<GameObject> objectList = new List<GameObject>();
            foreach (UnitStat unitStat in UnitStatsHelper.GetClassesList())
            {
                // This check is inside the loop, so with PRODUCTION excluded every class stat is
                // skipped and the list comes back empty.
                if (exceptParameter == EquipmentMainStatType.PRODUCTION)
                {
                    continue;
                }

                GameObject gameObject = BuildOneStat(unitStat, currentEquipment, GetStatDifferenceType(unitStat, currentEquipment, alternativeEquipment));
                if (gameObject != null)
                {
                    objectList.Add(gameObject);
                }
            }

            return objectList;
        }

        private GameObject BuildOneStat(UnitStat stat, StoredEquipment equipment, DifferenceType difference)
        {
            if (equipment == null)
            {
                return null;
            }

            // Gemstones are folded into the item's parameters before the modifiers for this stat
            // are selected.
            List<UnitStatModifier> list = DataHelperEquipment.GetEquipmentStatModifier(DataHelperEquipment.GetFullEquipmentParameters(equipment.Entry, DataHelper.Gemstones), stat);
            if (!list.Any())
            {
                return null;
            }

            GameObject gameObject = Instantiate(parameterPrefab);
            ParameterSlot component = gameObject.GetComponent<ParameterSlot>();
            string progress = string.Empty;

            // Only positive sums are written, so modifiers that sum to zero or less leave the text
            // empty. The "####.#" format drops zero digits: a flat sum of 12 shows "+12".
            float flatSum = list.Sum(x => !x.IsRelative ? x.Value : 0.0f);
            if (flatSum > 0.0f)
            {
                progress += string.Format("+{0:####.#}", flatSum);
            }

            float relativeSum = list.Sum(x => x.IsRelative ? x.Value : 0.0f);
            if (relativeSum > 0.0f)
            {
                // Relative values are fractions, so 0.05 is shown as " +5%".
                progress += string.Format(" +{0:####.#}%", relativeSum * 100f);
            }

            UnitStatDescription unitStatDescription = DataHelper.StatData.GetUnitStatDescription(stat);
            component.Init(unitStatDescription.Icon, Localization.Get(unitStatDescription.Name), progress, false);
            component.ShowDifference(difference);
            return gameObject;
        }

        /// <summary>
        /// Returns None unless both items exist and both have a positive flat sum for the stat, and
        /// relative modifiers are ignored. With current 15 and alternative 10, the result is Up.
        /// With current 10 and alternative 15, it is Down.
        /// </summary>
        private DifferenceType GetStatDifferenceType(UnitStat stat, StoredEquipment currentEquipment, StoredEquipment alternativeEquipment)
        {
            if (currentEquipment == null)
            {
                return DifferenceType.None;
            }

            if (alternativeEquipment == null)
            {
                return DifferenceType.None;
            }

            float currentValue = DataHelperEquipment.GetEquipmentStatModifier(DataHelperEquipment.GetFullEquipmentParameters(currentEquipment.Entry, DataHelper.Gemstones), stat).Sum(x => !x.IsRelative ? x.Value : 0.0f);
            float alternativeValue = DataHelperEquipment.GetEquipmentStatModifier(DataHelperEquipment.GetFullEquipmentParameters(alternativeEquipment.Entry, DataHelper.Gemstones), stat).Sum(x => !x.IsRelative ? x.Value : 0.0f);
            if (currentValue < float.Epsilon || alternativeValue < float.Epsilon)
            {
                return DifferenceType.None;
            }

            if (currentValue - alternativeValue > float.Epsilon)
            {
                return DifferenceType.Up;
            }

            if (alternativeValue - currentValue > float.Epsilon)
            {
                return DifferenceType.Down;
            }

            return DifferenceType.None;
        }

        private List<GameObject> BuildDamageParameters(StoredEquipment currentEquipment, StoredEquipment alternativeEquipment)
        {
            // Each item gets its own type-to-range map, and a null item leaves its map empty.
            Dictionary<DamageType, IntRange.Builder> currentIntervals = new Dictionary<DamageType, IntRange.Builder>();
            ExtractAttackList(currentEquipment, ref currentIntervals);
            Dictionary<DamageType, IntRange.Builder> alternativeIntervals = new Dictionary<DamageType, IntRange.Builder>();
            ExtractAttackList(alternativeEquipment, ref alternativeIntervals);
            List<GameObject> objectList = new List<GameObject>();
            // Rows are made only for damage types the current item has. A type found only on the
            // alternative gets no row, and a type missing from the alternative gets no difference
            // marker.
            foreach (KeyValuePair<DamageType, IntRange.Builder> keyValuePair in currentIntervals)
            {
                GameObject gameObject = Instantiate(parameterPrefab);
                DamageTypeDescription damageTypeDescription = DataHelper.GetDamageTypeDescription(keyValuePair.Key);
                ParameterSlot component = gameObject.GetComponent<ParameterSlot>();
                component.Init(damageTypeDescription.Icon, Localization.Get(damageTypeDescription.Name), string.Format("{0}-{1}", keyValuePair.Value.Min, keyValuePair.Value.Max), false);
                if (alternativeIntervals.ContainsKey(keyValuePair.Key))
                {
                    component.ShowDifference(GetDamageTypeDifference(keyValuePair.Value, alternativeIntervals[keyValuePair.Key]));
                }

                objectList.Add(gameObject);
            }

            return objectList;
        }

        private void ExtractAttackList(StoredEquipment storedEquipment, ref Dictionary<DamageType, IntRange.Builder> damageTypeToDamageInterval)
        {
            if (storedEquipment == null)
            {
                return;
            }

            DefaultAttackAbilityEntry defaultAttackAbilityEntry = DataHelper.MainStat.GetDefaultAttackAbilityEntry(DataHelperEquipment.GetFullEquipmentParameters(storedEquipment.Entry, DataHelper.Gemstones));
            if (defaultAttackAbilityEntry != null)
            {
                ExtractDamageTypeToDamageInterval(defaultAttackAbilityEntry.DamageList, ref damageTypeToDamageInterval);
            }

            // Additional damages go into the same map, so a type that is both in the default
            // attack and added later is summed.
            ExtractDamageTypeToDamageInterval(DataHelperEquipment.GetAdditionalDamages(DataHelperEquipment.GetFullEquipmentParameters(storedEquipment.Entry, DataHelper.Gemstones)), ref damageTypeToDamageInterval);
        }

        private void ExtractDamageTypeToDamageInterval(IList<VariableDamage> damageList, ref Dictionary<DamageType, IntRange.Builder> damageTypeToDamageInterval)
        {
            foreach (VariableDamage variableDamage in damageList)
            {
                // Ranges of the same type are added bound by bound: 2-4 plus 1-3 gives 3-7.
                if (damageTypeToDamageInterval.ContainsKey(variableDamage.Type))
                {
                    IntRange.Builder builder = damageTypeToDamageInterval[variableDamage.Type];
                    builder.Min += variableDamage.ValueRange.Min;
                    builder.Max += variableDamage.ValueRange.Max;
                }
                else
                {
                    IntRange.Builder range = IntRange.CreateBuilder();
                    range.Min = variableDamage.ValueRange.Min;
                    range.Max = variableDamage.ValueRange.Max;
                    damageTypeToDamageInterval.Add(variableDamage.Type, range);
                }
            }
        }

        private static DifferenceType GetDamageTypeDifference(IntRange.Builder currentRange, IntRange.Builder alternativeRange)
        {
            // Ranges are compared by their midpoints. Current 3-7 has a midpoint of 5 and
            // alternative 2-6 has 4, so the result is Up, while equal midpoints give None.
            float currentMiddle = (currentRange.Min + currentRange.Max) / 2f;
            float alternativeMiddle = (alternativeRange.Min + alternativeRange.Max) / 2f;
            if (currentMiddle - alternativeMiddle > float.Epsilon)
            {
                return DifferenceType.Up;
            }

            if (alternativeMiddle - currentMiddle > float.Epsilon)
            {
                return DifferenceType.Down;
            }

            return DifferenceType.None;
        }
    }
}

/*
 * Creates the parameter rows for a unit info panel and returns them as new GameObjects. The rows
 * come first for each damage type reported by DPSCalculator, then for each extra battle stat that
 * is not zero. The Unit overload also adds a row for each production stat found on the equipment
 * and an optional craft time reduction row. Instantiate is called without a parent, so the caller
 * must place and later destroy the returned objects.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Units;
using Sh.Units.Power;
using Sh.Units.Stats;
using Sh.UnityUI.Dialogs.UnitInfo;
using UnityEngine;
using Log = Sh.Utils.Log.Logger;

namespace Sh.UnityUI
{
    public class UnitParametersBlockBuilder : MonoBehaviour
    {
        /// <summary>
        /// This order sets the row order here and in UnitParametersTooltip, which walks the same
        /// list.
        /// </summary>
        public static readonly List<UnitStat> AdditionalBattleStats = new List<UnitStat> {
            UnitStat.PHYSICAL_ARMOR,
            UnitStat.MAGICAL_ARMOR,
            UnitStat.CRITICAL_CHANCE,
            UnitStat.DODGE,
            UnitStat.MAGIC
        };

        [SerializeField] private GameObject parameterPrefab;

        /// <summary>
        /// Battle overload built from raw stats, equipment and abilities. It produces only damage
        /// and battle stat rows, with no production or time reduction rows.
        /// </summary>
        internal IList<GameObject> Build(IUnitStatsProvider unitStats, IList<EquipmentEntry> equipments, IList<EquipmentEntry> defaultItems, IList<AbilityEntry> abilities, System.Collections.ObjectModel.ReadOnlyCollection<VariableDamage> damageModifiers)
        {
            List<GameObject> result = new List<GameObject>();

            DPSCalculator dpsCalculator = new DPSCalculator(unitStats, equipments, defaultItems, abilities, DataHelper.BattleDataProvider, damageModifiers);

            result.AddRange(CreateDamageItems(dpsCalculator));

            foreach (var stat in AdditionalBattleStats)
            {
                CreateAbsoluteParameter(stat, unitStats, result);
            }

            return result;
        }

        /// <summary>
        /// Uses the unit's modified stats for the battle rows. The production rows and the time
        /// reduction row are appended at the end.
        /// </summary>
        internal IList<GameObject> Build(Unit unit)
        {
            var result = new List<GameObject>();
            var calculator = new DPSCalculator(unit,  DataHelper.BattleDataProvider);

            result.AddRange(CreateDamageItems(calculator));
            
            foreach (var stat in AdditionalBattleStats)
            {
                CreateAbsoluteParameter(stat, unit.GetModifiedStats(), result);
            }
            CreateProductionParameters(unit, result);
            CreateTimeReductionParameter(unit, result);
            
            return result;
        }

        private void CreateTimeReductionParameter(Unit unit, List<GameObject> list)
        {
            float value = unit.GetCraftTimeReduction();

            // Values below 0.0001 count as no reduction, so float noise such as 0.00005 adds no
            // row.
            if (value < 0.0001f)
            {
                return;
            }

            // A row is added only when some equipped item carries a TIME_REDUCTION_PARAMETER. The
            // value shown is still the unit's total from GetCraftTimeReduction.
            bool found = false;
            foreach (var equipment in unit.GetEquipmentContainer())
            {
                foreach (var parameter in equipment.EquipmentEntry.ParametersList)
                {
                    if (parameter.Type == ParameterEntry.Types.Type.TIME_REDUCTION_PARAMETER)
                    {
                        found = true;
                    }
                }
            }

            if (!found)
            {
                return;
            }
            
            var parameterView = Instantiate(parameterPrefab);
            var slot          = parameterView.GetComponent<ParameterSlot>();
            slot.Init("icons_parameters_time_reduction", Localization.Get("LID.Parameters.TimeReduction"), 
                string.Format(" +{0:####.#}%", value * 100), true);
            
            list.Add(parameterView);
        }
        
        private void CreateProductionParameters(Unit unit, List<GameObject> result)
        {
            // Each production stat is listed once, in the order it is first met, so two items that
            // boost the same stat give one row.
            var stats = new List<UnitStat>();
            foreach (var uEq in unit.GetEquipmentContainer())
            {
                foreach (var stat in GetProductionStat(uEq.EquipmentEntry))
                {
                    if (!stats.Contains(stat))
                    {
                        stats.Add(stat);
                    }
                }
            }
            
            foreach (var stat in stats)
            {
                CreateProductionParameter(stat, unit, result);
            }
        }

        private void CreateProductionParameter(UnitStat stat, Unit unit, List<GameObject> list)
        {
            // The value comes from GetStats, not GetModifiedStats, which the battle rows use.
            var value = unit.GetStats().GetBaseWithModifiers(stat);
            var resPair = UnitStatToProductionCoefficientMap.GetProductionCoefficient(stat);
            // The coefficient's resource type chooses the production icon. Its value scales the
            // stat into the displayed amount.
            var res   = resPair.Key.Type;
            
            var parameterView = Instantiate(parameterPrefab);
            var slot          = parameterView.GetComponent<ParameterSlot>();
            
            // The result is rounded up, so a stat of 7 with a coefficient of 1.5 gives 10.5, shown
            // as 11.
            var valueString = StringUtils.FormatInt((int)System.Math.Ceiling(value.ExactInt() * resPair.Value));
            
            slot.Init(Main.Instance.SpriteStorages.ResourceIcons.GetProductionResourceSprite(res), Localization.Get("LID.Parameters.Production"), valueString);
            list.Add(parameterView);
        }
        
        private void CreateAbsoluteParameter(UnitStat stat, IUnitStatsProvider unitStats, List<GameObject> list)
        {
            var value = unitStats.GetBaseWithModifiers(stat);
            var result = value.ExactInt();
            // Stats whose integer value is zero add no row. Negative values are still shown.
            if (result == 0)
            {
                return;
            }

            var parameterView = Instantiate(parameterPrefab);
            var slot          = parameterView.GetComponent<ParameterSlot>();
            var attachedIcon = DataHelper.StatData.GetUnitStatDescription(stat);
            
            slot.Init(attachedIcon.Icon, Localization.Get(attachedIcon.Name), result.ToString(), true);
            list.Add(parameterView);            
        }
        
        private IList<UnitStat> GetProductionStat(EquipmentEntry equipment)
        {
            IList<UnitStat> productionStats = new List<UnitStat>();
           
            foreach (var par in equipment.ParametersList)
            {
                // Only stat parameters are looked at, and only stat types found in
                // UnitStatsHelper.GetClassesList are kept. Duplicates can be returned here, and
                // CreateProductionParameters removes them.
                if (par.Type != ParameterEntry.Types.Type.STAT_PARAMETER)
                {
                    continue;
                }
                
                var stat = par.GetExtension(StatParameterEntry.Ext).StatsModifier;
                if (UnitStatsHelper.GetClassesList().Contains(stat.Type))
                {
                    productionStats.Add(stat.Type);
                }
            }
            
            return productionStats;
        }
                
        private IEnumerable<GameObject> CreateDamageItems(DPSCalculator dpsCalculator)
        {
            IList<GameObject> result = new List<GameObject>();
            var damages = dpsCalculator.GetDPS();
            
            // One row is made per entry GetDPS returns, in its enumeration order, with the value
            // shown through ToString.
            foreach (var kvp in damages)
            {
                var description = DataHelper.GetDamageTypeDescription(kvp.Key);
                var parameterView = Instantiate(parameterPrefab);
                var slot = parameterView.GetComponent<ParameterSlot>();
                slot.Init(description.Icon, Localization.Get(description.NamePerSecond), kvp.Value.ToString(), true);
                result.Add(parameterView);
            }
            
            return result;
        }
    }
}

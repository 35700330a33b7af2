/*
 * Fills a scrollable tooltip with a row per damage type and per non-zero extra battle stat. Each
 * row shows an icon, a name and a description, but no number. Both public Init overloads build a
 * DPSCalculator, one from a Unit and one from a BattleUnit's equipped slots, and pass it to the
 * shared private Init, which creates the rows under the container. Before the tooltip is aligned,
 * OnBeforeAlign fits the scroll view's height to the content, capped at 600, and turns scrolling
 * on only when the content overflows.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Units;
using Sh.Units.Power;
using Sh.Units.Stats;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

namespace Sh.UnityUI
{
    public class UnitParametersTooltip : BaseTooltip
    {
        [SerializeField] private UnitParameterTooltipSlot _parameterSlotPrefab;
        [SerializeField] private RectTransform            _parametersContainer;
        [SerializeField] private ScrollRect               _scroll;

        private const float MaxHeight = 600;
        
        protected override void OnBeforeAlign()
        {
            var rt =  _scroll.GetComponent<RectTransform>();
            // Content 450 tall gives a 450 view. Content 900 tall is cut to 600 and becomes
            // scrollable.
            rt.sizeDelta = new Vector2(rt.sizeDelta.x, Mathf.Min(_scroll.content.sizeDelta.y, MaxHeight));
            // A normalized position of 1 scrolls to the top, so each opening starts at the first
            // row.
            _scroll.verticalNormalizedPosition = 1.0f;
            _scroll.enabled = _scroll.viewport.rect.height < _scroll.content.sizeDelta.y;
        }
        
        public void Init(Unit unit)
        {
            var calculator = new DPSCalculator(unit, DataHelper.BattleDataProvider);
            Init(calculator, unit.GetModifiedStats());
        }

        public void Init(BattleUnit unit, IList<AbilityEntry> abilities, IUnitStatsProvider stats, System.Collections.ObjectModel.ReadOnlyCollection<VariableDamage> damageModifiers)
        {
            // Empty slots are dropped, so only real equipment reaches the calculator.
            var equipments = unit.SlotsList
                .Where(s => s.Equipment != null)
                .Select(s => s.Equipment).ToList();
            var calculator = new DPSCalculator(stats, equipments, unit.DefaultItemsList, abilities, DataHelper.BattleDataProvider, damageModifiers);
            
            Init(calculator, stats);
        }
        
        private void Init(DPSCalculator calculator, IUnitStatsProvider unitStats)
        {
            // The last row added is tracked through ref so only that row loses its separator. It
            // stays null when no rows were added.
            UnitParameterTooltipSlot lastSlot = null;
            
            TryAddDamage(calculator, ref lastSlot);
            
            foreach (var param in UnitParametersBlockBuilder.AdditionalBattleStats)
            {
                TryAddFromStat(unitStats, param, ref lastSlot);
            }

            if (lastSlot != null)
            {
                lastSlot.SetSeparatorVisible(false);
            }
        }

        private void TryAddDamage(DPSCalculator calculator, ref UnitParameterTooltipSlot lastSlot)
        {
            foreach (var kvp in calculator.GetDPS())
            {
                var description = DataHelper.GetDamageTypeDescription(kvp.Key);
                var slot = GameObject.Instantiate(_parameterSlotPrefab, _parametersContainer, false);
                // Only localization keys are passed, and the slot resolves both the name and its
                // ".Description" text.
                slot.Init(description.Icon, description.NamePerSecond);

                slot.gameObject.SetActive(true);
                // Every new row shows a separator, and the shared Init later hides the separator
                // on the final row.
                slot.SetSeparatorVisible(true);

                lastSlot = slot;
            }
        }

        private void TryAddFromStat(IUnitStatsProvider unitStats, UnitStat stat, ref UnitParameterTooltipSlot lastSlot)
        {
            var value = unitStats.GetBaseWithModifiers(stat);
            // A stat whose integer value is zero gets no row, the same rule the block builder
            // uses.
            if (value.ExactInt() == 0)
            {
                return;
            }

            var description = DataHelper.StatData.GetUnitStatDescription(stat);
            var slot = GameObject.Instantiate(_parameterSlotPrefab, _parametersContainer, false);
            slot.Init(description.Icon, description.Name);

            slot.gameObject.SetActive(true);
            slot.SetSeparatorVisible(true);

            lastSlot = slot;
        }
    }
}

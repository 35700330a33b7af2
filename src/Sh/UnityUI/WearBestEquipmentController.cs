/*
 * Finds production-stat equipment upgrades for one unit and applies them. GetReplaceCandidates
 * walks every slot type and scores the worn item by its main stat value, using 0 when the slot is
 * empty or the stat doesn't fit. It pairs that item with the highest-valued stored item for the
 * same slot that passes the unit's restrictions and beats the score. TryReplace puts a chosen
 * stored item on the unit, swapping out any worn item. TryRemoveNotSuitable sends unfitting worn
 * items back to storage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Restrictions;
using Sh.Restrictions.Context;
using Sh.Settings;
using Sh.Storage;
using Sh.Units;
using Sh.Units.Stats;
using UnityEngine;

namespace Sh.UnityUI
{
    public class WearBestEquipmentController
    {
        public class ReplaceData
        {
            public readonly UnitEquipment CurrentEquipment;
            public readonly StoredEquipment BestEquipment;

            public ReplaceData(UnitEquipment currentEquipment, StoredEquipment bestEquipment)
            {
                CurrentEquipment = currentEquipment;
                BestEquipment = bestEquipment;
            }
        }
        
        private readonly Unit _unit;
        private readonly UnitStat _unitStat;
        private readonly EquipmentMainStatType _mainStatType;
        private readonly UnitRestrictionContext _unitContext;
        
        public WearBestEquipmentController(Unit unit, UnitStat unitStat)
        {
            _unit = unit;
            _unitStat = unitStat;
            
            // Fixed to Production, so only production main stats are ever compared.
            _mainStatType = EquipmentMainStatType.Production;

            _unitContext = new UnitRestrictionContext(unit);
        }

        public bool CanDoSomething()
        {
            // Upgrades are offered only when Game.IsOurNormalLocation holds, the unit isn't in a
            // queue, and the stat is a production stat.
            return Game.IsOurNormalLocation() &&
                   !_unit.InQueue &&
                   UnitStatsHelper.IsProductionStat(_unitStat);
        }
            
        public void TryReplace(ReplaceData replaceData)
        {
            if (_unit == null || replaceData == null || replaceData.BestEquipment == null)
                return;

            if (replaceData.CurrentEquipment != null)
            {
                // When an item is already worn, the swap overload is used; otherwise the stored
                // item goes into the empty slot. Both cases move a quantity of 1.
                MoveEquipmentToUnitOperator.Perform(_unit, replaceData.CurrentEquipment, replaceData.BestEquipment, 1);
            }
            else
            {
                MoveEquipmentToUnitOperator.Perform(_unit, replaceData.BestEquipment, 1);
            }
        }

        public void TryRemoveNotSuitable()
        {
            if (_unit == null)
                return;
            
            foreach (var slotType in UnitEquipmentContainer.GetAllSlotTypes())
            {
                var slotData = _unit.GetEquipmentContainer().FindEquipment(slotType);
                if (slotData == null) // Если в слоте не надета экипировка
                    continue;
                
                // Worn items whose main stat isn't Production, or whose production stat differs
                // from _unitStat, go back to storage with their full count.
                if (!IsMainStatSuitable(slotData.StoredEquipmentCandidate, _unitStat))
                {
                    MoveEquipmentToStorageOperator.Perform(_unit, slotData, slotData.Count);
                }
            }
        }

        public IEnumerable<ReplaceData> GetReplaceCandidates()
        {
            foreach (EquipmentType equipmentType in UnitEquipmentContainer.GetAllSlotTypes())
            {
                var unitEquipment = _unit.GetEquipmentContainer().FindEquipment(equipmentType);
                // This is an iterator, so each slot is scored and searched only when the caller
                // reaches it, and storage changes made between items affect later slots.
                var unitEquipmentMainStatValue = CalculateMainStatValue(unitEquipment);

                var replaceCandidate = FindReplaceCandidate(equipmentType, unitEquipmentMainStatValue);

                if (replaceCandidate == null)
                    continue;

                yield return new ReplaceData(unitEquipment, replaceCandidate);
            }
        }

        private float CalculateMainStatValue(UnitEquipment unitEquipment)
        {
            var mainStatValue = 0f;
            
            if (unitEquipment != null)
            {
                var unitEquipmentCandidate = unitEquipment.StoredEquipmentCandidate;
                // A worn item with an unsuitable main stat scores 0, so any fitting stored item
                // with a positive value can replace it.
                mainStatValue = unitEquipmentCandidate.GetMainStat().Type == _mainStatType &&
                                IsMainStatSuitable(unitEquipmentCandidate, _unitStat)
                    ? unitEquipmentCandidate.GetMainStat().GetValue()
                    : 0;
            }
            
            return mainStatValue;
        }
        
        private static bool IsMainStatSuitable(StoredEquipment equipment, UnitStat unitStat)
        {
            return equipment.GetMainStat().Type == EquipmentMainStatType.Production
                && ((MainStatProduction)equipment.GetMainStat()).Stat == unitStat;
        }

        private StoredEquipment FindReplaceCandidate(EquipmentType equipmentType, float currentMainStatValue)
        {
            var replaceCandidate = Game.Instance.Location.Storage.Equipments
                .Where(element => element.GetEquipmentType() == equipmentType)
                .Where(element => element.GetRestrictions().Check(_unitContext))
                .Where(element => element.GetMainStat().Type == _mainStatType)
                .Where(element => IsMainStatSuitable(element, _unitStat))
                .Where(element => element.GetMainStat().GetValue() > currentMainStatValue)
                .OrderByDescending(element => element.GetMainStat().GetValue())
                .FirstOrDefault();

            return replaceCandidate;
        }
    }
}

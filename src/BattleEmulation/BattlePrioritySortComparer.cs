/*
 * Orders battle objects for choosing a target, relative to one current object and a TargetSettings
 * rule. When sorted ascending, the candidate the rule prefers comes first. The current object
 * always sorts last. Ties on the measured value fall back to Id, so the order is repeatable. MOST
 * grades put larger values first; any other grade puts smaller values first.
 */
using System;
using System.Collections.Generic;
using Sh.Settings;

namespace BattleEmulation
{
    public class BattlePrioritySortComparer : IComparer<BattleObject>
    {
        private BattleObject _curObject;
        private TargetSettings _targetSettings;

        public BattlePrioritySortComparer(BattleObject curObject, TargetSettings targetSettings)
        {
            if (curObject == null)
            {
                throw new ArgumentNullException("curObject");
            }
            
            _curObject = curObject;
            _targetSettings = targetSettings;
        }

        public int Compare(BattleObject x, BattleObject y)
        {
            // Equal references return 0 before any other rule.
            if (x == y)
            {
                return 0;
            }

            // The current object sorts after everything else, so it is picked only when nothing
            // else remains.
            if (x == _curObject)
            {
                return 1;
            }

            if (y == _curObject)
            {
                return -1;
            }

            // Distance rules apply to any pair of objects, units or not. With MOST, for example, x
            // at distance 5 and y at distance 3 gives -1, so the farther x comes first.
            if (_targetSettings.Type == TargetType.DISTANCE || _targetSettings.Type == TargetType.HEAL_ABILITY
                || _targetSettings.Type == TargetType.DEAD || _targetSettings.Type == TargetType.ATTACKER)
            {
                bool isMost = _targetSettings.TypeGrade == TargetTypeGrade.MOST;
                var distanceToX = (x.CurPos - _curObject.CurPos).magnitude;
                var distanceToY = (y.CurPos - _curObject.CurPos).magnitude;

                if (distanceToX > distanceToY)
                {
                    return isMost ? -1 : 1;
                }

                if (distanceToX < distanceToY)
                {
                    return isMost ? 1 : -1;
                }

                return x.Id.CompareTo(y.Id);
            }

            // The remaining rules read unit stats, so objects that are not BattleUnit are split
            // off first.
            var unitX = x as BattleUnit;
            var unitY = y as BattleUnit;

            // Two non-units compare equal here, without the Id tie-break.
            if (unitX == null && unitY == null)
            {
                return 0;
            }
            // Units always come before non-units.
            if (unitX != null && unitY == null)
            {
                return -1;
            }
            if (unitX == null && unitY != null)
            {
                return 1;
            }

            // Compares current health in absolute terms; MOST puts the healthiest unit first.
            if (_targetSettings.Type == TargetType.HEALTHY)
            {
                bool isMost = _targetSettings.TypeGrade == TargetTypeGrade.MOST;
                if (unitX.GetCurStat(UnitStat.HEALTH) > unitY.GetCurStat(UnitStat.HEALTH))
                {
                    return isMost ? -1 : 1;
                }
                if (unitX.GetCurStat(UnitStat.HEALTH) < unitY.GetCurStat(UnitStat.HEALTH))
                {
                    return isMost ? 1 : -1;
                }
                return x.Id.CompareTo(y.Id);
            }
            
            // Compares health as a share of MaxHealth, so units with different maximums are
            // compared by how damaged they are.
            if (_targetSettings.Type == TargetType.HEALTHY_RELATIVE)
            {
                bool isMost = _targetSettings.TypeGrade == TargetTypeGrade.MOST;
                double xRelativeHealth = unitX.GetCurStat(UnitStat.HEALTH) / unitX.MaxHealth;
                double yRelativeHealth = unitY.GetCurStat(UnitStat.HEALTH) / unitY.MaxHealth;
                if (xRelativeHealth > yRelativeHealth)
                {
                    return isMost ? -1 : 1;
                }
                if (xRelativeHealth < yRelativeHealth)
                {
                    return isMost ? 1 : -1;
                }
                return x.Id.CompareTo(y.Id);
            }

            // Compares only the physical entry of each unit's DPS result; the magical branch below
            // does the same with the magical entry.
            if (_targetSettings.Type == TargetType.DAMAGE_PHYSICAL)
            {
                bool isMost = _targetSettings.TypeGrade == TargetTypeGrade.MOST;
                var xDps = unitX.DPSCalculator.GetDPS();
                var yDps = unitY.DPSCalculator.GetDPS();
                if (xDps[DamageType.PHYSICAL] > yDps[DamageType.PHYSICAL])
                {
                    return isMost ? -1 : 1;
                }
                if (xDps[DamageType.PHYSICAL] < yDps[DamageType.PHYSICAL])
                {
                    return isMost ? 1 : -1;
                }
                return x.Id.CompareTo(y.Id);
            }

            if (_targetSettings.Type == TargetType.DAMAGE_MAGICAL)
            {
                bool isMost = _targetSettings.TypeGrade == TargetTypeGrade.MOST;
                var xDps = unitX.DPSCalculator.GetDPS();
                var yDps = unitY.DPSCalculator.GetDPS();
                if (xDps[DamageType.MAGICAL] > yDps[DamageType.MAGICAL])
                {
                    return isMost ? -1 : 1;
                }
                if (xDps[DamageType.MAGICAL] < yDps[DamageType.MAGICAL])
                {
                    return isMost ? 1 : -1;
                }
                return x.Id.CompareTo(y.Id);
            }
            
            // Armor rules compare the current stat, so modifiers already applied to the unit take
            // part.
            if (_targetSettings.Type == TargetType.ARMOR_PHYSICAL)
            {
                bool isMost = _targetSettings.TypeGrade == TargetTypeGrade.MOST;
                if (unitX.GetCurStat(UnitStat.PHYSICAL_ARMOR) > unitY.GetCurStat(UnitStat.PHYSICAL_ARMOR))
                {
                    return isMost ? -1 : 1;
                }
                if (unitX.GetCurStat(UnitStat.PHYSICAL_ARMOR) < unitY.GetCurStat(UnitStat.PHYSICAL_ARMOR))
                {
                    return isMost ? 1 : -1;
                }
                return x.Id.CompareTo(y.Id);
            }
            
            if (_targetSettings.Type == TargetType.ARMOR_MAGICAL)
            {
                bool isMost = _targetSettings.TypeGrade == TargetTypeGrade.MOST;
                if (unitX.GetCurStat(UnitStat.MAGICAL_ARMOR) > unitY.GetCurStat(UnitStat.MAGICAL_ARMOR))
                {
                    return isMost ? -1 : 1;
                }
                if (unitX.GetCurStat(UnitStat.MAGICAL_ARMOR) < unitY.GetCurStat(UnitStat.MAGICAL_ARMOR))
                {
                    return isMost ? 1 : -1;
                }
                return x.Id.CompareTo(y.Id);
            }

            // Any other target type orders units by Id alone.
            return x.Id.CompareTo(y.Id);
        }
    }
}

/*
 * Orders candidate battle units for targeting around one acting object, using a target setting's
 * type and grade. The constructor fixes the acting object and settings. Compare first sends the
 * acting object to the end. It then picks one metric by type: distance from the actor, current
 * health, health relative to maximum, maximum physical or magical default attack damage, or
 * physical or magical armor. It sorts ascending unless the grade is MOST, which sorts descending.
 * Equal metrics, and any type not handled here, fall back to comparing Id, so a list sort with
 * this comparer yields a fixed order for units with distinct Ids.
 */
using System;
using System.Collections.Generic;
using Sh.Settings;

namespace BattleEmulation
{
    public class BattleUnitPrioritySortComparer : IComparer<BattleUnit>
    {
        #region Private members

        /// <summary>
        /// The acting object. Distances are measured from its position, and if it appears among the
        /// compared units it sorts after all of them.
        /// </summary>
        private BattleObject _curUnit;
        /// <summary>
        /// Type selects the metric and TypeGrade its direction; both are read again on every
        /// comparison.
        /// </summary>
        private TargetSettings _targetSettings;

        #endregion



        #region Constructor/Destructor

        public BattleUnitPrioritySortComparer(BattleObject curUnit, TargetSettings targetSettings)
        {
            // Every comparison checks the acting object's identity, and the distance types read
            // its position, so it is required up front.
            if (curUnit == null)
                throw new ArgumentNullException("curUnit");

            _curUnit = curUnit;
            _targetSettings = targetSettings;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// 0 - equality, 1 - greater than, -1 - less than.
        /// </summary>
        public int Compare(BattleUnit x, BattleUnit y)
        {
            // The same instance must compare equal for the ordering to stay consistent; this also
            // covers the acting object compared with itself.
            if (ReferenceEquals(x, y))
            {
                return 0;
            }
            // This is checked before the metric so the acting unit goes to the end of the
            // list whatever the metric.
            if (ReferenceEquals(x, _curUnit))
            {
                return 1;
            }
            if (ReferenceEquals(y, _curUnit))
            {
                return -1;
            }
            // These four target types all rank candidates by distance from the acting object.
            if (_targetSettings.Type == TargetType.DISTANCE || _targetSettings.Type == TargetType.HEAL_ABILITY || _targetSettings.Type == TargetType.DEAD || _targetSettings.Type == TargetType.ATTACKER)
            {
                // Worked example: actor at the origin, x at (3,4) is 5 away and y at (0,2) is 2
                // away; with MOST the first branch returns -1, so x sorts before y, otherwise y
                // comes first.
                bool orderToMost = (_targetSettings.TypeGrade == TargetTypeGrade.MOST);
                float leftDistance = (x.CurPos - _curUnit.CurPos).magnitude;
                float rightDistance = (y.CurPos - _curUnit.CurPos).magnitude;
                if (leftDistance > rightDistance)
                {
                    return orderToMost ? -1 : 1;
                }
                if (leftDistance < rightDistance)
                {
                    return orderToMost ? 1 : -1;
                }
                else
                {
                    // Ties break by Id so units at equal distance keep the same relative order
                    // between sorts.
                    return x.Id.CompareTo(y.Id);
                }
            }
            // Ranks by current health alone, in the same MOST-descending, otherwise-ascending
            // pattern.
            if (_targetSettings.Type == TargetType.HEALTHY)
            {
                bool orderToMost = (_targetSettings.TypeGrade == TargetTypeGrade.MOST);
                if (x.GetCurStat(UnitStat.HEALTH) > y.GetCurStat(UnitStat.HEALTH))
                {
                    return orderToMost ? -1 : 1;
                }
                if (x.GetCurStat(UnitStat.HEALTH) < y.GetCurStat(UnitStat.HEALTH))
                {
                    return orderToMost ? 1 : -1;
                }
                else
                {
                    return x.Id.CompareTo(y.Id);
                }
            }
            if (_targetSettings.Type == TargetType.HEALTHY_RELATIVE)
            {
                bool orderToMost = (_targetSettings.TypeGrade == TargetTypeGrade.MOST);
                // Current health divided by MaxHealth, so units with different maximums are
                // compared by the share of health they have left.
                float xInt = x.GetCurStat(UnitStat.HEALTH) / x.MaxHealth;
                float yInt = y.GetCurStat(UnitStat.HEALTH) / y.MaxHealth;
                if (xInt > yInt)
                {
                    return orderToMost ? -1 : 1;
                }
                if (xInt < yInt)
                {
                    return orderToMost ? 1 : -1;
                }
                else
                {
                    return x.Id.CompareTo(y.Id);
                }

            }

            if (_targetSettings.Type == TargetType.DAMAGE_PHYSICAL)
            {
                bool orderToMost = (_targetSettings.TypeGrade == TargetTypeGrade.MOST);
                // The damage table is indexed by damage type; only the physical entry matters for
                // this target type.
                if (x.MaxDefaultAttackDamage[DamageType.PHYSICAL] > y.MaxDefaultAttackDamage[DamageType.PHYSICAL])
                {
                    return orderToMost ? -1 : 1;
                }
                if (x.MaxDefaultAttackDamage[DamageType.PHYSICAL] < y.MaxDefaultAttackDamage[DamageType.PHYSICAL])
                {
                    return orderToMost ? 1 : -1;
                }
                else
                {
                    return x.Id.CompareTo(y.Id);
                }
            }
            if (_targetSettings.Type == TargetType.DAMAGE_MAGICAL)
            {

                bool orderToMost = (_targetSettings.TypeGrade == TargetTypeGrade.MOST);
                // Same ordering as the physical case, but on the magical entry of the damage
                // table.
                if (x.MaxDefaultAttackDamage[DamageType.MAGICAL] > y.MaxDefaultAttackDamage[DamageType.MAGICAL])
                {
                    return orderToMost ? -1 : 1;
                }
                if (x.MaxDefaultAttackDamage[DamageType.MAGICAL] < y.MaxDefaultAttackDamage[DamageType.MAGICAL])
                {
                    return orderToMost ? 1 : -1;
                }
                else
                {
                    return x.Id.CompareTo(y.Id);
                }

            }

            if (_targetSettings.Type == TargetType.ARMOR_PHYSICAL)
            {
                bool orderToMost = (_targetSettings.TypeGrade == TargetTypeGrade.MOST);
                // Armor is read as a current stat, like health above.
                if (x.GetCurStat(UnitStat.PHYSICAL_ARMOR) > y.GetCurStat(UnitStat.PHYSICAL_ARMOR))
                {
                    return orderToMost ? -1 : 1;
                }
                if (x.GetCurStat(UnitStat.PHYSICAL_ARMOR) < y.GetCurStat(UnitStat.PHYSICAL_ARMOR))
                {
                    return orderToMost ? 1 : -1;
                }
                else
                {
                    return x.Id.CompareTo(y.Id);
                }
            }
            if (_targetSettings.Type == TargetType.ARMOR_MAGICAL)
            {
                bool orderToMost = (_targetSettings.TypeGrade == TargetTypeGrade.MOST);
                if (x.GetCurStat(UnitStat.MAGICAL_ARMOR) > y.GetCurStat(UnitStat.MAGICAL_ARMOR))
                {
                    return orderToMost ? -1 : 1;
                }
                if (x.GetCurStat(UnitStat.MAGICAL_ARMOR) < y.GetCurStat(UnitStat.MAGICAL_ARMOR))
                {
                    return orderToMost ? 1 : -1;
                }
                else
                {
                    return x.Id.CompareTo(y.Id);
                }
            }
            // Any target type not listed above leaves candidates in Id order only, with the acting
            // object still last.
            return x.Id.CompareTo(y.Id);
        }

        #endregion
    }
}

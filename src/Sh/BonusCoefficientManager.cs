/*
 * Static helpers that turn game settings, the location's happiness bonuses, worker stats and
 * equipment into numbers: scaled resource amounts, childhood duration, per-cycle room production
 * and craft-time reduction coefficients. Happiness bonuses are looked up by mapping a ResourceType
 * to its collect bonus type, and a reverse mapping turns collect bonus types back into resource
 * types. Craft-time reduction adds two parts. One is a piecewise-linear coefficient for each stat
 * modifier in the global settings, computed from a unit's base stat by the private calculator; the
 * other is the sum of TimeReduction values on equipment parameters. Workers and equipment are
 * sorted by id before summing, which fixes the order of the floating-point additions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Rooms;
using Sh.Settings;
using Sh.Units;
using Sh.Units.Stats;
using UnityEngine;

namespace Sh
{
    public static class BonusCoefficientManager
    {
        public static int GetCollectResourceAmount(int baseValueToCollect, ResourceType type)
        {
            // The multiplier is one plus the happiness bonus, and the int cast truncates: a base
            // of 10 with a bonus of 0.15 gives 11.5, returned as 11. Resource types without a case
            // in HappinesBonusType throw here.
            var koef = 1d + Game.Instance.Location.Happiness.GetBonusCoefficient(HappinesBonusType(type));
            return (int) (baseValueToCollect * koef);
        }

        /// <summary>
        /// Maps each collectable resource to its happiness bonus type and throws ArgumentException
        /// for any other resource type.
        /// </summary>
        public static BonusEffectType HappinesBonusType(ResourceType key)
        {
            switch (key)
            {
                case ResourceType.GOLD:
                    return BonusEffectType.COLLECT_GOLD;
                case ResourceType.FOOD:
                    return BonusEffectType.COLLECT_FOOD;
                case ResourceType.MANA:
                    return BonusEffectType.COLLECT_MANA;
                case ResourceType.WOOD:
                    return BonusEffectType.COLLECT_WOOD;
                case ResourceType.IRON:
                    return BonusEffectType.COLLECT_IRON;
                case ResourceType.INK:
                    return BonusEffectType.COLLECT_INK;
                default:
                    throw new ArgumentException("unexpected resource type!");
            }
        }

        /// <summary>
        /// Inverse of HappinesBonusType, but any bonus type that is not a collect bonus gives null
        /// instead of throwing.
        /// </summary>
        public static ResourceType? ResourceTypeByBonusType(BonusEffectType key)
        {
            switch (key)
            {
                case BonusEffectType.COLLECT_GOLD:
                    return ResourceType.GOLD;
                case BonusEffectType.COLLECT_FOOD:
                    return ResourceType.FOOD;
                case BonusEffectType.COLLECT_MANA:
                    return ResourceType.MANA;
                case BonusEffectType.COLLECT_WOOD:
                    return ResourceType.WOOD;
                case BonusEffectType.COLLECT_IRON:
                    return ResourceType.IRON;
                case BonusEffectType.COLLECT_INK:
                    return ResourceType.INK;
                default:
                    return null;
            }
        }

        public static int GetChildhoodTime(int unitId)
        {
            var childhoodTime = DataHelper.GetUnitsSettings().ChildhoodTime;
            var cf = Game.Instance.Location.Happiness
                .GetBonusCoefficient(BonusEffectType.CHILD_GROWING_TIME_DECREASE);
            // The bonus is a fraction removed from the configured time: 1000 with a coefficient of
            // 0.2 gives 800, rounded to the nearest int.
            return Mathf.RoundToInt(childhoodTime - childhoodTime * cf);
        }

        public static int GetResourceCycleProduction(ProductionArticle productionArticle, RoomBase room)
        {
            var unitSum = 0;
            foreach (var unit in room.GetWorkers())
            {
                // Uses the stat with modifiers applied, unlike the craft-time code, which reads
                // base stats. With no workers the sum stays 0 and only ProductionPerHour counts.
                unitSum += unit.GetStats().GetBaseWithModifiers(productionArticle.UnitStatInfluence.Stat).ExactInt();
            }

            // Builds an hourly rate, scales it to one production interval in seconds and rounds
            // up: a stat sum of 20, coefficient 0.5 and 30 per hour give 40 per hour, and a
            // 600-second interval gives 6.67, returned as 7.
            return (int) Math.Ceiling(((double) unitSum * productionArticle.UnitStatInfluence.Coefficient +
                                       productionArticle.ProductionPerHour) *
                                      DataHelper.GlobalSettings.RoomProductionInterval / 3600d);
        }

        /// <summary>
        /// Per-unit total for display; the room total comes from
        /// CalculateCraftTimeReductionCoefficient, which adds the same parts over all workers.
        /// </summary>
        public static float CalclulateCraftTimeReductionCoefficientForDisplay(Unit unit)
        {
            return
                CalclulateCraftTimeReductionCoefficientFromAlchemy(unit.GetStats()) +
                CalclulateCraftTimeReductionCoefficientFromItems(unit);
        }

        public static float CalclulateCraftTimeReductionCoefficientFromAlchemy(IUnitStatsProvider unitStats)
        {
            var timeReductionCoefficient = 0d;
            foreach (var timeByStatModifier in DataHelper.GlobalSettings.RoomTimeByStatModifiersList)
            {
                var coefCalculator = new TimeModifyCoefficientCalculator(timeByStatModifier);
                // Each modifier in the global list contributes separately, so one stat listed
                // twice is counted twice.
                var unitStat = unitStats.GetBase(timeByStatModifier.StatType).ExactInt();
                timeReductionCoefficient += coefCalculator.CalculateCoefficient(unitStat);
            }

            return (float) timeReductionCoefficient;
        }

        public static float CalclulateCraftTimeReductionCoefficientFromItems(Unit unit)
        {
            var timeReductionCoefficient = 0d;
            var unitEquipments = unit.GetEquipmentContainer().ToList();
            unitEquipments.Sort((a, b) => a.Equipment.Id - b.Equipment.Id);
            foreach (var unitEquipment in unitEquipments)
            {
                foreach (var parameterEntry in unitEquipment.EquipmentEntry.ParametersList)
                {
                    // Only time reduction parameters count; every other parameter type on the
                    // equipment is ignored.
                    if (parameterEntry.Type == ParameterEntry.Types.Type.TIME_REDUCTION_PARAMETER)
                    {
                        var trParameterEntry =
                            parameterEntry.GetExtension<TimeReductionParameterEntry>(TimeReductionParameterEntry.Ext);
                        timeReductionCoefficient += trParameterEntry.TimeReduction;
                    }
                }
            }

            return (float) timeReductionCoefficient;
        }

        public static double CalculateCraftTimeReductionCoefficient(IEnumerable<Unit> workers)
        {
            var timeReductionCoefficient = 0d;
            var workersList = workers.ToList();
            // Sorting by id makes the summation order independent of the order in which workers
            // were passed in.
            workersList.Sort((a, b) => a.Id - b.Id);

            // Stat contributions come first, with modifiers in the outer loop and workers in the
            // inner loop; equipment contributions are added after all of them.
            for (int i = 0; i < DataHelper.GlobalSettings.RoomTimeByStatModifiersList.Count; i++)
            {
                var timeByStatModifier = DataHelper.GlobalSettings.RoomTimeByStatModifiersList[i];
                var coefCalculator = new TimeModifyCoefficientCalculator(timeByStatModifier);
                for (int j = 0; j < workersList.Count; j++)
                {
                    var unit = workersList[j];
                    var unitStat = unit.GetStats().GetBase(timeByStatModifier.StatType).ExactInt();
                    timeReductionCoefficient += coefCalculator.CalculateCoefficient(unitStat);
                }
            }

            for (int i = 0; i < workersList.Count; i++)
            {
                var unit = workersList[i];
                var unitEquipments = unit.GetEquipmentContainer().ToList();
                unitEquipments.Sort((a, b) => a.Equipment.Id - b.Equipment.Id);
                for (int j = 0; j < unitEquipments.Count; j++)
                {
                    var unitEquipment = unitEquipments[j];
                    for (int k = 0; k < unitEquipment.EquipmentEntry.ParametersList.Count; k++)
                    {
                        var parameterEntry = unitEquipment.EquipmentEntry.ParametersList[k];
                        if (parameterEntry.Type == ParameterEntry.Types.Type.TIME_REDUCTION_PARAMETER)
                        {
                            var trParameterEntry =
                                parameterEntry.GetExtension<TimeReductionParameterEntry>(
                                    TimeReductionParameterEntry.Ext);
                            timeReductionCoefficient += trParameterEntry.TimeReduction;
                        }
                    }
                }
            }

            return timeReductionCoefficient;
        }

        /// <summary>
        /// Holds the coefficient points of one stat modifier and turns a stat value into a
        /// coefficient by linear interpolation between them.
        /// </summary>
        private struct TimeModifyCoefficientCalculator
        {
            private readonly IList<RoomTimeByStatModify.Types.ModifyCoefficient> _coefficients;

            public TimeModifyCoefficientCalculator(RoomTimeByStatModify roomTimeByStatModify)
            {
                _coefficients = roomTimeByStatModify.CoefficientsList;
            }

            /// <summary>
            /// With points (10, 0.1) and (20, 0.3): a value of 15 gives 0.2; 5 or 10 has no lower
            /// point and gives 0.1; 25 extrapolates from the two highest points to 0.4. An empty
            /// point list gives 0.
            /// </summary>
            public double CalculateCoefficient(int value)
            {
                var upper = GetUpperCost(value);
                var lower = GetLowerCost(value);
                //y = ((x - x0) * (y1 - y0) / (x1 - x0)) + y0
                if (lower == null)
                    return upper != null ? upper.Coefficient : 0d;
                // The value lies above every point, so the two highest points are used instead,
                // and a single point simply returns its own coefficient.
                if (upper == null)
                {
                    upper = lower;
                    lower = GetLowerCost(upper.StatValue);
                    if (lower == null)
                        return upper.Coefficient;
                }

                // The divisor is never zero, because the lower point's StatValue is always
                // strictly below the upper point's.
                return ((value - lower.StatValue) * ((double) upper.Coefficient - lower.Coefficient) /
                        (upper.StatValue - lower.StatValue)) + lower.Coefficient;
            }

            /// <summary>
            /// Returns the point with the smallest StatValue that is at least the value, keeping
            /// the earlier entry on ties, or null if none exists.
            /// </summary>
            private RoomTimeByStatModify.Types.ModifyCoefficient GetUpperCost(int value)
            {
                RoomTimeByStatModify.Types.ModifyCoefficient result = null;
                foreach (var cost in _coefficients)
                {
                    if (result == null && cost.StatValue >= value)
                    {
                        result = cost;
                    }
                    else if (cost.StatValue >= value && result.StatValue > cost.StatValue)
                    {
                        result = cost;
                    }
                }

                return result;
            }

            /// <summary>
            /// Returns the point with the largest StatValue strictly below the value, keeping the
            /// earlier entry on ties, or null if none exists.
            /// </summary>
            private RoomTimeByStatModify.Types.ModifyCoefficient GetLowerCost(int value)
            {
                RoomTimeByStatModify.Types.ModifyCoefficient result = null;
                foreach (var cost in _coefficients)
                {
                    if (result == null && cost.StatValue < value)
                    {
                        result = cost;
                    }
                    else if (cost.StatValue < value && result.StatValue < cost.StatValue)
                    {
                        result = cost;
                    }
                }

                return result;
            }
        }
    }
}

using System;
using System.Collections.Generic;
using Sh.Settings;

namespace Sh
{
    /// <summary>
    /// Diamond prices from the settings' convert prices: the time a process still needs and
    /// resources that are missing are bought with diamonds. A cost table is a list of points
    /// (value, cost), read between points as a straight line and beyond the last point in
    /// proportion to it. The tables are read once; ResetConvertPrices drops them when new
    /// settings arrive.
    /// </summary>
    public static class MoneyUtils
    {
        private static ConvertPrices _prices;

        public static void ResetConvertPrices()
        {
            _prices = null;
        }

        private static ConvertPrices Prices
        {
            get { return _prices ?? (_prices = DataHelper.GetConvertPricesSettings()); }
        }

        public static int GetDiamondsToForce(int seconds, ProcessTimeCost.Types.ProcessType processType)
        {
            if (seconds <= 0)
            {
                return 0;
            }
            ProcessTimeCost cost = null;
            foreach (ProcessTimeCost processTimeCost in Prices.ProcessTimeCostsList)
            {
                if (processTimeCost.ProcessType == processType)
                {
                    cost = processTimeCost;
                    break;
                }
                if (processTimeCost.ProcessType == ProcessTimeCost.Types.ProcessType.DEFAULT_PROCESS)
                {
                    cost = processTimeCost;
                }
            }
            return cost == null ? 0 : Interpolate(cost.TimeCostsList, seconds);
        }

        public static int GetDiamondsToBuyResources(ResourceType type, int count, int throneGrade = 0)
        {
            if (count <= 0)
            {
                return 0;
            }
            if (type == ResourceType.DIAMOND)
            {
                return count;
            }
            ConvertCoefficient coefficient = GetCoefficient(type, throneGrade);
            float value = coefficient != null ? count * coefficient.Coef : count;
            if (coefficient != null && coefficient.FunctionType == ConvertCoefficient.Types.FunctionType.LINEAR)
            {
                return Math.Max(1, (int) Math.Ceiling(value));
            }
            return Math.Max(1, Interpolate(Prices.ResourceCostsList, value));
        }

        public static int GetDiamondsToBuyResources(ResourcesCollection resources, int throneGrade = 0)
        {
            int diamonds = 0;
            foreach (KeyValuePair<ResourceType, int> resource in resources)
            {
                diamonds += GetDiamondsToBuyResources(resource.Key, resource.Value, throneGrade);
            }
            return diamonds;
        }

        /// <summary>
        /// Diamonds for an upgrade done at once: its resources and its build time.
        /// </summary>
        public static ResourcesCollection GetDiamondsToInstantUpgrade(ResourcesCollection price, int upgradeTime, int throneGrade = 0)
        {
            int diamonds = price.Opt(ResourceType.DIAMOND);
            ResourcesCollection resources = price.Clone();
            resources.Remove(ResourceType.DIAMOND);
            diamonds += GetDiamondsToBuyResources(resources, throneGrade)
                        + GetDiamondsToForce(upgradeTime, ProcessTimeCost.Types.ProcessType.BUILD_PROCESS);
            return new ResourcesCollection(ResourceType.DIAMOND, diamonds);
        }

        /// <summary>
        /// The coefficient of the type for the highest throne grade not above the given one; one
        /// without a throne grade serves every grade.
        /// </summary>
        private static ConvertCoefficient GetCoefficient(ResourceType type, int throneGrade)
        {
            ConvertCoefficient found = null;
            foreach (ConvertCoefficient coefficient in Prices.ConvertCoefficientsList)
            {
                if (coefficient.Type != type)
                {
                    continue;
                }
                if (!coefficient.HasThrone)
                {
                    if (found == null)
                    {
                        found = coefficient;
                    }
                }
                else if (coefficient.Throne <= throneGrade && (found == null || !found.HasThrone || found.Throne < coefficient.Throne))
                {
                    found = coefficient;
                }
            }
            return found;
        }

        private static int Interpolate(IList<ValueCost> table, float value)
        {
            ValueCost previous = null;
            ValueCost last = null;
            foreach (ValueCost point in table)
            {
                if (point.Value >= value)
                {
                    float fromValue = previous != null ? previous.Value : 0;
                    float fromCost = previous != null ? previous.Cost : 0;
                    float part = point.Value > fromValue ? (value - fromValue) / (point.Value - fromValue) : 1f;
                    return (int) Math.Ceiling(fromCost + (point.Cost - fromCost) * part);
                }
                previous = point;
                last = point;
            }
            if (last == null || last.Value <= 0)
            {
                return 0;
            }
            return (int) Math.Ceiling(value * last.Cost / last.Value);
        }
    }
}

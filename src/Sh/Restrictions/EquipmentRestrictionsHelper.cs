using System.Collections.Generic;
using System.Linq;
using Sh.Restrictions;
using Sh.Settings;

namespace Sh
{
    /// <summary>
    /// The restrictions on who may wear an item: those of the equipment's settings, those of the
    /// item itself and those of the rune applied to it. Unit stat bounds of one stat are merged:
    /// the highest required value and the lowest forbidden one stay.
    /// </summary>
    public static class EquipmentRestrictionsHelper
    {
        private const string UniqueMark = "<color=#EEF140FF>*</color>";

        public static IList<Restriction> GetMergedRestrictions(EquipmentEntry entry)
        {
            var equipment = DataHelper.EquipmentData.GetEquipment(entry.EquipmentId);
            IList<Restriction> restrictions = equipment != null
                ? equipment.RestrictionsList.Concat(entry.RestrictionsList).ToList()
                : entry.RestrictionsList.ToList();
            return entry.HasRuneId
                ? restrictions.MergeWithRuneUnitStatRestrictions(entry.RuneId)
                : MergeUnitStatBounds(restrictions);
        }

        public static IList<Restriction> MergeWithRuneUnitStatRestrictions(this IList<Restriction> restrictions, int runeId)
        {
            return MergeUnitStatBounds(restrictions.Concat(GenerateRuneUnitStatRestrictions(runeId)).ToList());
        }

        /// <summary>
        /// The unit stat restrictions of the rune.
        /// </summary>
        public static IList<Restriction> GenerateRuneUnitStatRestrictions(int runeId)
        {
            return DataHelper.Runes.GetRune(runeId).RestrictionsList
                .Where(restriction => restriction.Type == Restriction.Types.Type.UNIT_STAT)
                .ToList();
        }

        /// <summary>
        /// The unit stat restrictions, lowest required value first.
        /// </summary>
        public static List<RestrictionUnitStat> GetSortedByValueRestrictions(this IList<Restriction> restrictions)
        {
            return restrictions
                .Where(restriction => restriction.Type == Restriction.Types.Type.UNIT_STAT)
                .Select(restriction => new RestrictionUnitStat(restriction))
                .OrderBy(restriction => restriction.GetData().RequiredValue)
                .ToList();
        }

        /// <summary>
        /// Marks a text as the unique item's, like the hints the mark refers to.
        /// </summary>
        public static string FormatUniqueFromShop(string text)
        {
            return text + UniqueMark;
        }

        private static IList<Restriction> MergeUnitStatBounds(IList<Restriction> restrictions)
        {
            var result = restrictions.Where(restriction => restriction.Type != Restriction.Types.Type.UNIT_STAT).ToList();
            var bounds = restrictions
                .Where(restriction => restriction.Type == Restriction.Types.Type.UNIT_STAT)
                .GroupBy(restriction => new { restriction.GetExtension(UnitStatRestriction.Ext).Stat, restriction.Negate });
            foreach (var group in bounds)
            {
                var ordered = group.OrderBy(restriction => restriction.GetExtension(UnitStatRestriction.Ext).RequiredValue);
                result.Add(group.Key.Negate ? ordered.First() : ordered.Last());
            }

            return result;
        }
    }
}

namespace Sh.Restrictions
{
    using System.Linq;
    using Sh.Restrictions.Context;
    using Sh.Settings;

    /// <summary>
    /// A unit's stat must reach the required value (with Negate: stay below it). The stat is the
    /// base value, or the value with the unit's modifiers when the restriction says so; an
    /// equipment context adds the modifiers of the item being tried on.
    /// </summary>
    public class RestrictionUnitStat : BaseRestriction
    {
        private readonly UnitStatRestriction _extension;

        public RestrictionUnitStat(Restriction serialized) : base(serialized)
        {
            _extension = _serialized.GetExtension<UnitStatRestriction>(UnitStatRestriction.Ext);
        }

        protected override bool InternalCheck(RestrictionContext context)
        {
            var entryContext = context as UnitEntryRestrictionContext;
            if (entryContext != null)
            {
                var value = entryContext.Unit.BaseStatsList.FirstOrDefault(stat => stat.Type == _extension.Stat);
                return value != null && (int) value.Value >= _extension.RequiredValue;
            }

            var unitContext = context as UnitContext;
            if (unitContext == null || unitContext.Unit == null)
            {
                return false;
            }

            var stats = unitContext.Unit.GetStats();
            var equipmentContext = context as UnitEquipmentContext;
            if (_extension.WithModifiers && equipmentContext != null && equipmentContext.Modifiers != null)
            {
                stats = stats.Clone(true);
                stats.AddModifiers(equipmentContext.Modifiers);
            }

            var actual = _extension.WithModifiers ? stats.GetBaseWithModifiers(_extension.Stat) : stats.GetBase(_extension.Stat);
            return actual.ExactInt() >= _extension.RequiredValue;
        }

        public UnitStatRestriction GetData()
        {
            return _extension;
        }
    }
}

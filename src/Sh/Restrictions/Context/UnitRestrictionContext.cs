using Sh.Units;

namespace Sh.Restrictions.Context
{
    /// <summary>
    /// The context for restrictions on a unit, such as its stats or the room it works in.
    /// </summary>
    public class UnitRestrictionContext : UnitContext
    {
        public UnitRestrictionContext(Unit unit) : base(unit)
        {
        }
    }

    public static class UnitRestrictionContextFactory
    {
        public static RestrictionContext Create(Unit unit)
        {
            return new UnitRestrictionContext(unit);
        }
    }
}

using Sh.ServerInteraction;

namespace Sh.Restrictions.Context
{
    /// <summary>
    /// The context for restrictions on a unit known only by its server entry, such as another
    /// player's unit.
    /// </summary>
    public class UnitEntryRestrictionContext : RestrictionContext
    {
        public UnitEntryRestrictionContext(UnitEntry unit)
        {
            Unit = unit;
        }

        public UnitEntry Unit { get; private set; }
    }
}

/*
 * Restriction context that carries a single unit, set once at construction.
 */
using Sh.Units;

namespace Sh.Restrictions.Context
{
    public class UnitContext : RestrictionContext
    {
	    public UnitContext(Unit unit)
	    {
		    Unit = unit;
	    }

	    public Unit Unit { get; private set; }
    }
}

/*
 * Extends the unit context with a list of stat modifiers, and stores the list passed in by
 * reference rather than copying it.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.Units;

namespace Sh.Restrictions.Context
{
    public class UnitEquipmentContext : UnitContext
    {
	    public UnitEquipmentContext(Unit unit, List<UnitStatModifier> customModifiers) : base(unit)
	    {
		    Modifiers = customModifiers;
	    }

	    public List<UnitStatModifier> Modifiers { get; private set; }
    }
}

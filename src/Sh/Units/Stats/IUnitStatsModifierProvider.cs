/*
 * Supplies a list of UnitStatModifier values.
 */
using System.Collections.Generic;
using Sh.Settings;

namespace Sh.Units.Stats
{
	public interface IUnitStatsModifierProvider
	{
		IList<UnitStatModifier> GetStatModifiersList();
	}
}

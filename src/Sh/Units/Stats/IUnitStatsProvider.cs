/*
 * Looks up each UnitStat in three forms (current, base, and base with modifiers), and adds the
 * full modified map, a Contains check, a helper and SetDirty.
 */
using Sh.Settings;

namespace Sh.Units.Stats
{
	public interface IUnitStatsProvider
	{
		ParameterValue GetCurrent(UnitStat stat);

		ParameterValue GetBase(UnitStat stat);

		ParameterValue GetBaseWithModifiers(UnitStat stat);

		UnitStatsMap GetBaseWithModifiersList();

		bool Contains(UnitStat stat);

		UnitStatsHelper Helper();

		void SetDirty();
	}
}

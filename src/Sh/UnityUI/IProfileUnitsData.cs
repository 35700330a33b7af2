/*
 * Gives a unit summary for a profile: average potential, max stats, equipment counts by rarity,
 * and Dispose.
 */
using System.Collections.Generic;
using Sh.Units.Stats;

namespace Sh.UnityUI
{
	public interface IProfileUnitsData
	{
		float AveragePotential { get; }
		List<UnitStatValue> MaxStats { get; }
		List<RarityToCount> Equipments { get; }

		void Dispose();
	}
}

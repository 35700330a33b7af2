/*
 * Fills squad slots in order, first with the given barracks units and then with the strongest
 * eligible candidates, and reports whether any slot's unit changed.
 */
using System.Collections.Generic;
using System.Linq;

namespace Sh.Units {

	public static class UnitsUtils {

		public static bool SetRecommendedUnitsFromCandidates(
			List<Unit> barracksUnits,
			IEnumerable<ICreateSquadUnitCarouselItemData> slots,
			IEnumerable<IUnitManagementItemData> candidates,
			int minFighterLevel = 0 ) {

			// Candidates qualify only if not pregnant, not already among the barracks units, and
			// at or above the minimum fighter stat.
			var availableCanddiates = candidates
				.Where( u => !u.Unit.IsPregnant() && !barracksUnits.Contains( u.Unit ) && u.Unit.GetStats().GetCurrent( Settings.UnitStat.FIGHTER ).ExactInt() >= minFighterLevel )
				.ToList();

			// Descending by power, so index 0 is the strongest remaining candidate.
			availableCanddiates.Sort( ( u1, u2 ) => u2.Power - u1.Power );

			var barracksUnitIndex = 0;
			var somethingChanged = false;

			foreach( var slot in slots ) {

				var selectedUnit = slot.GetUnit();
                Unit newUnit = null;

				// Barracks units fill slots before candidates; once both run out, the slot gets
				// null.
				if( barracksUnits.Count > barracksUnitIndex ) {

                    newUnit = barracksUnits[barracksUnitIndex];
					barracksUnitIndex++;

				} else if( availableCanddiates.Count > 0 ) {

                    newUnit = availableCanddiates[0].Unit;                    
					availableCanddiates.RemoveAt( 0 );

				}

                if (!somethingChanged && selectedUnit != newUnit)
                {
                    somethingChanged = true;
                }
                slot.SetUnit(newUnit);
            }

            return somethingChanged;
		}
	}
}

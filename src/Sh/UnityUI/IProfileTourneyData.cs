/*
 * Gives tourney profile figures: three cup counts, participation count, best place and its season,
 * and a SeasonPlacesList of int pairs.
 */
using System.Collections.Generic;

namespace Sh.UnityUI
{
	public interface IProfileTourneyData
	{
		int Cup1 { get; }

		int Cup2 { get; }

		int Cup3 { get; }

		int ParticipationCount { get; }

		int BestTournamentPlace { get; }

		int BestTournamentSeason { get; }

		List<KeyValuePair<int, int>> SeasonPlacesList { get; }
	}
}

/*
 * Declares a non-generic enumerable of season leaders that can also build a typed list of
 * SeasonLeadersRecord.Leader.
 */
using System.Collections;
using System.Collections.Generic;

namespace Sh.Tourney.Seasons
{
	public interface ISeasonLeadersWrapper : IEnumerable
	{
		IList<SeasonLeadersRecord.Leader> CreateLeadersList();
	}
}

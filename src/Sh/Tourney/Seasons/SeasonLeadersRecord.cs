/*
 * Builds a season's list of leaders once from a wrapper and answers lookups on it by character id
 * or by place. TourneySeasonLeadersWrapper turns the server's top entries into leaders and numbers
 * their places by their order in the list. TourneySeasonFullTopRecord sends at most one request at
 * a time for a season's top and stores the result when Update is called. Every lookup returns the
 * first match, or null when there is none.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;

namespace Sh.Tourney.Seasons
{
	/// <summary>
	/// The leaders of a tourney season, best first.
	/// </summary>
	public class SeasonLeadersRecord
	{
		public class Leader
		{
			public Leader(Character character, ClanInfo clan, int place, int score, int positionDiff)
			{
				Character = character;
				Clan = clan;
				Place = place;
				Score = score;
				// The field is named PositionDif and is filled from the positionDiff argument.
				PositionDif = positionDiff;
			}

			public Character Character { get; private set; }

			public ClanInfo Clan { get; private set; }

			public int Place { get; private set; }

			public int Score { get; private set; }

			public int PositionDif { get; private set; }
		}

		private readonly IList<Leader> _leaders;

		public SeasonLeadersRecord(ISeasonLeadersWrapper leaders)
		{
			_leaders = leaders.CreateLeadersList();
		}

		public IList<Leader> Get()
		{
			return _leaders;
		}

		public bool ContainsPlayer(int characterId)
		{
			return GetPlayer(characterId) != null;
		}

		public Leader GetPlayer(int characterId)
		{
			// Entries with no character are skipped, so a place without a player never matches;
			// when an id appears twice, the earlier entry wins.
			return _leaders.FirstOrDefault(leader => leader.Character != null && leader.Character.Id == characterId);
		}

		/// <summary>
		/// Null when nobody holds the place.
		/// </summary>
		public Leader GetLeaderForPlace(int place)
		{
			// With two entries at the same place, the earlier one is returned.
			return _leaders.FirstOrDefault(leader => leader.Place == place);
		}
	}

	/// <summary>
	/// Leaders as the server lists them: in order, the first at place 1.
	/// </summary>
	public class TourneySeasonLeadersWrapper : ISeasonLeadersWrapper
	{
		private readonly IList<TopEntry> _entries;

		public TourneySeasonLeadersWrapper(TourneySeasonLeaders leaders)
		{
			// A missing leaders message becomes an empty list, so CreateLeadersList then yields no
			// leaders.
			_entries = leaders != null ? (IList<TopEntry>)leaders.LeadersEntriesList : new List<TopEntry>();
		}

		public IList<SeasonLeadersRecord.Leader> CreateLeadersList()
		{
			// The place is index + 1, so the third entry gets place 3. A missing player leaves
			// character and clan null, and a missing position diff becomes 0.
			return _entries.Select((entry, index) => new SeasonLeadersRecord.Leader(
				entry.Player != null ? entry.Player.Character : null,
				entry.Player != null ? entry.Player.ClanInfo : null,
				index + 1,
				entry.Scores,
				entry.HasPositionDiff ? entry.PositionDiff : 0)).ToList();
		}

		/// <summary>
		/// Enumerates the raw server entries, not the converted leaders.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return _entries.GetEnumerator();
		}
	}

	/// <summary>
	/// The full top of one season, loaded once when first asked for.
	/// </summary>
	public class TourneySeasonFullTopRecord
	{
		private readonly int _seasonNumber;
		private bool _requestSent;

		public TourneySeasonFullTopRecord(int seasonNumber)
		{
			_seasonNumber = seasonNumber;
		}

		public bool DataLoaded { get; private set; }

		public SeasonLeadersRecord Leaders { get; private set; }

		public void Update(TourneySeasonTopResponse response)
		{
			// Each Update replaces the previous leaders with a list built from the new response.
			Leaders = new SeasonLeadersRecord(new TourneySeasonLeadersWrapper(response.Leaders));
			DataLoaded = true;
		}

		public SeasonLeadersRecord.Leader GetLeaderForPlace(int place)
		{
			// Null until the first Update, as well as when nobody holds the place.
			return Leaders != null ? Leaders.GetLeaderForPlace(place) : null;
		}

		public void RequestIfNeeded()
		{
			// A loaded top is never asked for again, and a request already on its way blocks
			// another one.
			if (DataLoaded || _requestSent)
			{
				return;
			}
			_requestSent = true;
			ServerInteraction.Commands.TourneyCommands.RequestSeasonLeaders(_seasonNumber, response =>
			{
				// The flag is cleared both on success and on error, so a failed request can be
				// tried again by the next call; a successful response is handed to
				// ProcessSeasonTop.
				_requestSent = false;
				ServerInteraction.Commands.TourneyCommands.ProcessSeasonTop(response);
			}, error => _requestSent = false);
		}
	}
}

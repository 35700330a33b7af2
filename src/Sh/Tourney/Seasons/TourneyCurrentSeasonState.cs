using System;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;

namespace Sh.Tourney.Seasons
{
	/// <summary>
	/// The current tourney season as the server last described it: its number and time left (or
	/// the time to the next one), its top three and the player's score. Times count down from
	/// when the description arrived.
	/// </summary>
	public class TourneyCurrentSeasonState
	{
		/// <summary>
		/// A description older than this is asked for again when a view needs it.
		/// </summary>
		private const int RefreshIntervalSeconds = 60;

		private CurrentTourneySeasonInfo _info;
		private int _receivedTime;
		private bool _requestSent;
		private SeasonLeadersRecord _leaders;

		public event Action SeasonChanged;
		public event Action LeadersChanged;
		public event Action CurrentPlayerScoreChanged;

		public void Process(CurrentTourneySeasonInfo info)
		{
			var previous = _info;
			_info = info;
			_receivedTime = GameTime.ServerTime;

			var seasonChanged = previous == null || GetNumber(previous) != GetNumber(info) || IsActive(previous) != IsActive(info);
			var scoreChanged = previous == null || previous.HasPlayerScore != info.HasPlayerScore || previous.PlayerScore != info.PlayerScore;
			_leaders = info.HasCurrentTop3 ? new SeasonLeadersRecord(new TourneySeasonLeadersWrapper(info.CurrentTop3)) : null;

			if (seasonChanged)
			{
				Call(SeasonChanged);
			}
			Call(LeadersChanged);
			if (scoreChanged)
			{
				Call(CurrentPlayerScoreChanged);
			}
		}

		public void RefreshCurrentSeasonIfNeeded()
		{
			if (_requestSent || (_info != null && GameTime.ServerTime - _receivedTime < RefreshIntervalSeconds))
			{
				return;
			}
			_requestSent = true;
			TourneyCommands.RequestCurrentSeasonInfo(response =>
			{
				_requestSent = false;
				if (response.Type == BaseResponse.Types.Type.TOURNEY_CURRENT_SEASON)
				{
					TourneyCommands.ProcessCurrentSeason(response);
				}
			}, error => _requestSent = false);
		}

		/// <summary>
		/// The leaders come with the season's description.
		/// </summary>
		public void RefreshCurrentLeadersIfNeeded()
		{
			RefreshCurrentSeasonIfNeeded();
		}

		/// <summary>
		/// Null until the season's description has arrived.
		/// </summary>
		public SeasonLeadersRecord GetLeaders()
		{
			return _leaders;
		}

		public bool HasActiveSeason()
		{
			return _info != null && IsActive(_info) && TimeToCurrentSeasonEnd > 0;
		}

		public int ActiveOrFinishedSeasonNumber
		{
			get { return _info != null ? GetNumber(_info) : 0; }
		}

		public int TimeToCurrentSeasonEnd
		{
			get
			{
				if (_info == null || !_info.HasCurrentSeason || !_info.CurrentSeason.HasTimeToEnd)
				{
					return 0;
				}
				return _info.CurrentSeason.TimeToEnd - (GameTime.ServerTime - _receivedTime);
			}
		}

		public bool HasTimeToNextSeason()
		{
			return _info != null && _info.HasTimeToNextSeasonStart;
		}

		public int TimeToNextSeason
		{
			get { return HasTimeToNextSeason() ? _info.TimeToNextSeasonStart - (GameTime.ServerTime - _receivedTime) : 0; }
		}

		public bool IsCurrentOrFinishedSeason(int seasonNumber)
		{
			return _info != null && _info.HasCurrentSeason && GetNumber(_info) == seasonNumber;
		}

		public bool HasCurrentPlayerScore()
		{
			return _info != null && _info.HasPlayerScore;
		}

		public int GetCurrentPlayerScore()
		{
			return HasCurrentPlayerScore() ? _info.PlayerScore : 0;
		}

		private static int GetNumber(CurrentTourneySeasonInfo info)
		{
			return info.HasCurrentSeason ? info.CurrentSeason.Number : 0;
		}

		private static bool IsActive(CurrentTourneySeasonInfo info)
		{
			return info.HasCurrentSeason && !info.CurrentSeason.Finished;
		}

		private static void Call(Action action)
		{
			if (action != null)
			{
				action();
			}
		}
	}
}

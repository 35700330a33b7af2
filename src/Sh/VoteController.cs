/*
 * Tracks votings by id. _activeVotings maps an id to its start in server time, and _voteResults
 * maps an id to the chosen result. Server responses and rewards register new votings and post a
 * news message unless the voting has already run out. Results come either from the server response
 * or from the player's own vote, which is also sent to the server.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;

namespace Sh
{
	public class VoteController
	{
		private readonly Dictionary<int, int> _activeVotings = new Dictionary<int, int>();
		private readonly Dictionary<int, int> _voteResults = new Dictionary<int, int>();

		public void ProcessFromResponse(VotingsResponse response)
		{
			foreach (VotingsResponse.Types.VotingView voting in response.VotingsList)
			{
				// A result of 0 counts as no result, matching the default that GetVoteResult
				// returns.
				if (voting.HasResult && voting.Result != 0)
				{
					if (!_voteResults.ContainsKey(voting.Id))
					{
						_voteResults.Add(voting.Id, voting.Result);
					}
				}

				if (!_activeVotings.ContainsKey(voting.Id))
				{
					_activeVotings.Add(voting.Id, voting.StartTime);
					AddNews(voting.Id, voting.StartTime);
				}
			}
		}

		private void AddNews(int id, int startTime)
		{
			VotingData data = DataHelper.Voting.GetVoteSetting(id);
			// Example: start 100, duration 50 and server time 150 give 0 remaining, so no news is
			// posted. A voting with no settings still gets news.
			if (data != null && (startTime + data.Duration - GameTime.ServerTime) <= 0)
			{
				return;
			}
			
			UnityUI.Dialogs.News.VotingNewsMessage votingNewsMessage = new UnityUI.Dialogs.News.VotingNewsMessage(id, startTime);
			Main.Instance.Session.NewsAggregator.Add(votingNewsMessage);
		}

		public void AddVotingFromReward(VotingReward voteReward)
		{
			if (_activeVotings.ContainsKey(voteReward.VotingId))
			{
				Utils.Log.Logger.Warning("VoteController: ProcessFromResponse: we already have voting with id=" + voteReward.VotingId);
				return;
			}

			_activeVotings.Add(voteReward.VotingId, GameTime.ServerTime);
			AddNews(voteReward.VotingId, _activeVotings[voteReward.VotingId]);
		}

		public void SetVoteResult(int id, int result)
		{
			if (_activeVotings.ContainsKey(id))
			{
				_voteResults.Add(id, result);
			}

			VoteCommands.Vote(id, result, OnVoteResponse);
		}

		private void OnVoteResponse(BaseResponse response)
		{
		}

		public bool IsAlreadyVoting(int id)
		{
			return _voteResults.ContainsKey(id);
		}

		public int GetVoteResult(int id)
		{
			return IsAlreadyVoting(id) ? _voteResults[id] : 0;
		}

		public int GetAvailableTime(int id)
		{
			VotingData data = DataHelper.Voting.GetVoteSetting(id);
			// Assumes the id is registered and has settings; returns the end of the voting in
			// server time.
			return _activeVotings[id] + data.Duration;
		}

		public void Dispose()
		{
			_activeVotings.Clear();
			_voteResults.Clear();
		}
	}
}

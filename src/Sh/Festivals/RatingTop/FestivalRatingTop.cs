using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.Data;
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.Festivals.RatingTop
{
	/// <summary>
	/// The top of a festival rating as the server last sent it, with the rewards by place and the
	/// player's own score.
	/// </summary>
	public abstract class FestivalRatingTop
	{
		public event Action _onChanged;

		protected readonly List<IRatingTopRecord> RecordsList = new List<IRatingTopRecord>();

		protected FestivalRatingTop(IEnumerable<TopPlaceReward> placeRewards, int topSize, int endTime)
		{
			TopSize = topSize;
			EndTime = endTime;
			Rewards = new RatingTopRewards(placeRewards, topSize);
		}

		public int TopSize { get; private set; }

		public int EndTime { get; private set; }

		public RatingTopRewards Rewards { get; private set; }

		/// <summary>
		/// The player's own score, from the last state.
		/// </summary>
		public int ScoreType { get; protected set; }

		public ReadOnlyCollection<IRatingTopRecord> Records
		{
			get { return RecordsList.AsReadOnly(); }
		}

		public abstract void SetRecordsFromSerialized(IList<TopEntry> entries, int playerScore);

		protected void CallChanged()
		{
			if (_onChanged != null)
			{
				_onChanged();
			}
		}
	}

	/// <summary>
	/// Rating top whose records are of one kind.
	/// </summary>
	public class FestivalRatingTop<TRecord> : FestivalRatingTop where TRecord : IRatingTopRecord, new()
	{
		private readonly Func<int, TRecord> _createForOwner;
		private readonly Action _requestRefresh;

		public FestivalRatingTop(IEnumerable<TopPlaceReward> placeRewards, int topSize, Func<int, TRecord> createForOwner, int endTime, Action requestRefresh)
			: base(placeRewards, topSize, endTime)
		{
			_createForOwner = createForOwner;
			_requestRefresh = requestRefresh;
		}

		/// <summary>
		/// Entries come best first. If the player's score would now place them in the top but the
		/// top does not show it, an early refresh is asked for.
		/// </summary>
		public override void SetRecordsFromSerialized(IList<TopEntry> entries, int playerScore)
		{
			RecordsList.Clear();
			for (var i = 0; i < entries.Count; i++)
			{
				var record = new TRecord();
				record.InitFromSerialized(entries[i], i + 1);
				RecordsList.Add(record);
			}
			RecordsList.Sort();
			ScoreType = playerScore;

			var own = RecordsList.FirstOrDefault(record => record.CharacterId == Game.Id);
			var lowest = RecordsList.Count > 0 ? RecordsList[RecordsList.Count - 1].Score : 0;
			var shouldBeInTop = playerScore > 0 && (RecordsList.Count < TopSize || playerScore > lowest);
			if (_requestRefresh != null && (own != null ? own.Score != playerScore : shouldBeInTop))
			{
				_requestRefresh();
			}
			CallChanged();
		}

		public TRecord CreateOwnerRecord()
		{
			return _createForOwner(ScoreType);
		}
	}
}

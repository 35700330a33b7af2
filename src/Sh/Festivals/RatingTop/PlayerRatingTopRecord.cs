using Sh.ServerInteraction;

namespace Sh.Festivals.RatingTop
{
	/// <summary>
	/// A player's line in a rating top: place, score and how the place moved.
	/// </summary>
	public class PlayerRatingTopRecord : IRatingTopRecord
	{
		public int Place { get; private set; }

		public int Score { get; private set; }

		public int PositionDiff { get; private set; }

		public CharacterWithClanInfo Player { get; private set; }

		public int CharacterId
		{
			get { return Player != null && Player.Character != null ? Player.Character.Id : 0; }
		}

		public void InitFromSerialized(TopEntry topEntry, int place)
		{
			Player = topEntry.Player;
			Score = topEntry.Scores;
			PositionDiff = topEntry.HasPositionDiff ? topEntry.PositionDiff : 0;
			Place = place;
		}

		/// <summary>
		/// The session owner's line when the top does not list them: no place.
		/// </summary>
		public static PlayerRatingTopRecord CreateForGameOwner(int score)
		{
			return new PlayerRatingTopRecord
			{
				Player = Main.Instance.Session.Owner.AsCharacterWithClanProto(),
				Score = score
			};
		}

		/// <summary>
		/// Higher score first; equal scores keep the server's order by place.
		/// </summary>
		public int CompareTo(IRatingTopRecord other)
		{
			if (other == null)
			{
				return -1;
			}
			var byScore = other.Score.CompareTo(Score);
			return byScore != 0 ? byScore : Place.CompareTo(other.Place);
		}
	}
}

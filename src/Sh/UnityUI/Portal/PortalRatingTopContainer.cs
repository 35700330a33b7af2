/*
 * Builds the portal rating list from players with clan info and from the server's top entries, and
 * interleaves reward band rows among the player rows. The constructor copies each player's rating
 * and place change from the winners, keyed by game id. The first GetRatingEntriesList call then
 * inserts one band row ahead of the players in that band. The nested Extension type carries either
 * player data or reward band data, and the carousel row classes read from it.
 */
using System.Collections.Generic;
using System.Linq;
using Scripts.UnityUI.Dialogs.AdminMessages;
using Scripts.UnityUI.Dialogs.Clans;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;

namespace Sh.UnityUI.Portal
{
	public class PortalRatingTopContainer: RatingTopCharacterContainer<PortalRatingTopContainer.RatingEntry, PortalRatingTopContainer.Extension>
	{
		public PortalRatingTopContainer( CharactersWithClansInfo characters, IList<PortalFarmersTopResponse.Types.TopEntry> winners ) : base( characters )
		{
			// Keyed by game id. A duplicate game id in the winners list makes ToDictionary throw.
			Dictionary<int, WinnerWrapper> dicWinners = winners.ToDictionary( winner => winner.GameId, winner => new WinnerWrapper( winner.SoulRating, winner.PositionDiff ) );
			foreach ( Extension ext in ExtensionsList )
			{
				if ( dicWinners.ContainsKey( ext.Character.Id ) )
				{
					WinnerWrapper ratingData = dicWinners[ext.Character.Id];
					ext.Rating = ratingData.Rating;
					ext.PositionDelta = ratingData.PositionDelta;
				}
				else
				{
					// Players who are missing from the winners list get a rating of 0 and no place
					// change.
					ext.Rating = 0;
					ext.PositionDelta = 0;
				}
			}
		}

		protected override RatingEntry CreateRatingEntry( Extension extension )
		{
			return new RatingEntry( extension );
		}

		protected override void DefaultSort()
		{
			SortDescending( true, false );
		}

		public override List<RatingEntry> GetRatingEntriesList()
		{
			List<RatingEntry> list = base.GetRatingEntriesList();
			// The band rows are inserted only on the first call, and _init stops them from being
			// inserted again on later calls.
			if ( _init == false )
			{
				InitRewards();
				_init = true;
			}

			return list;
		}

		private void InitRewards()
		{
			IList<TopPlaceReward> allRatingTopRewards = DataHelper.Portal.GetAllRatingTopRewards();
			List<Extension> extensions = new List<Extension>();
			// Each band runs from its own Place up to one less than the next band's Place. With
			// places 1, 4 and 11, the bands are 1–3 and 4–10, and the last band is closed just
			// below.
			for ( int i = 0; i < allRatingTopRewards.Count; i++ )
			{
				TopPlaceReward reward = allRatingTopRewards[i];
				Extension ext = new Extension();
				ext.Rewards = new RewardExtension();
				ext.Rewards.MinRewardPlace = reward.Place;
				ext.Rewards.RewardsList = reward.RewardsList;
				if ( i != allRatingTopRewards.Count - 1 )
				{
					ext.Rewards.MaxRewardPlace = allRatingTopRewards[i + 1].Place - 1;
				}

				extensions.Add( ext );
			}

			// Guards the last-index access when no reward bands are configured. The final band
			// ends at the rating top size, so with size 100 the last band is 11–100.
			if ( allRatingTopRewards.Count > 0 )
			{
				extensions[extensions.Count - 1].Rewards.MaxRewardPlace = DataHelper.Portal.GetRatingTopSize();
			}

			for ( int i = 0; i < extensions.Count; i++ )
			{
				// The insert index is offset by i, to account for the band rows inserted earlier.
				// With bands at 1, 4 and 11, the rows go to indexes 0, 4 and 12, and each one
				// lands directly before its first player. When the list is too short, the band row
				// is appended at the end.
				if ( RatingEntriesList.Count >= extensions[i].Rewards.MinRewardPlace + i )
				{
					RatingEntriesList.Insert( extensions[i].Rewards.MinRewardPlace + i - 1, CreateRatingEntry( extensions[i] ) );
				}
				else
				{
					RatingEntriesList.Add( CreateRatingEntry( extensions[i] ) );
				}
			}
		}

		public class RewardExtension
		{
			public int MinRewardPlace;

			public int MaxRewardPlace;

			public IList<Reward> RewardsList;
		}

		public class Extension: RatingTopCharacterDataExtension
		{
			/// <summary>
			/// Change in the player's position, taken from the winners list. Reward band entries
			/// leave it at 0.
			/// </summary>
			public int PositionDelta;
			public int Rating;
			/// <summary>
			/// Set only on reward band entries, and null on player entries.
			/// </summary>
			public RewardExtension Rewards;
		}

		public class RatingEntry: RatingTopCharacterEntry<Extension>
		{
			public override int GetRating()
			{
				return Ext.Rating;
			}

			public RatingEntry( Extension extension ) : base( extension )
			{
			}
		}

		/// <summary>
		/// Set after the first GetRatingEntriesList call so that the reward rows are added only
		/// once.
		/// </summary>
		private bool _init = false;

		/// <summary>
		/// Holds the rating and the place change for one game id while the constructor copies them
		/// into the extensions.
		/// </summary>
		private class WinnerWrapper
		{
			public readonly int Rating;
			public readonly int PositionDelta;

			public WinnerWrapper( int rating, int positionDelta )
			{
				Rating = rating;
				PositionDelta = positionDelta;
			}
		}
	}
}

/*
 * Joins character and clan data with the server's winner list. Each character's rating is its win
 * time, and the default sort is SortAscending(true).
 */
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;

namespace Sh.UnityUI.Portal
{
	public class PortalLevelWinContainer
		: RatingTopCharacterContainer<PortalLevelWinContainer.RatingEntry, PortalLevelWinContainer.Extension>
	{
		public PortalLevelWinContainer(CharactersWithClansInfo characters, IList<LevelWinner> winners)
			: base(characters)
		{
			// ToDictionary throws if a GameId repeats. Characters missing from the map get a win
			// time of 0.
			var winTimes = winners.ToDictionary(winner => winner.GameId, winner => winner.WinTime);

			foreach (var ext in ExtensionsList)
				ext.WinTime = winTimes.ContainsKey(ext.Character.Id) ? winTimes[ext.Character.Id] : 0;
		}

		protected override void DefaultSort()
		{
			SortAscending(true);
		}

		protected override RatingEntry CreateRatingEntry(Extension extension)
		{
			return new RatingEntry(extension);
		}

		public class RatingEntry : RatingTopCharacterEntry<Extension>
		{
			public RatingEntry(Extension extension)
				: base(extension)
			{
			}

			public override int GetRating()
			{
				return Ext.WinTime;
			}
		}

		public class Extension : RatingTopCharacterDataExtension
		{
			public int WinTime;

			public int SecondsAgo
			{
				// For example, a server time of 1000 and a WinTime of 940 give 60.
				get { return GameTime.ServerTime - WinTime; }
			}
		}
	}
}

/*
 * Clan event for a started clan war search: it keeps the end time from the server extension,
 * alerts the clan wars context at runtime only when the initiator's GameId differs from Game.Id,
 * renders as a search-started chat message and never expires.
 */
using Sh.Chat;
using Sh.ServerInteraction;
using Log = Sh.Utils.Log;

namespace Sh.Clans.Events
{
	public class ClanEventStartSearchingForClanWar : AbstractClanEvent
	{
		private readonly int _endTime;

		public ClanEventStartSearchingForClanWar(BaseClanEvent serverData, ClanEventParticipant participant)
			: base(serverData, participant)
		{
			var ext = serverData.GetExtension<StartSearchingForClanWarEvent>(StartSearchingForClanWarEvent.Event);
			if (ext == null)
			{
				Log.Logger.Error("cant find extension of type StartSearchingForClanWarEvent");
				// Without the extension, _endTime stays 0.
				return;
			}

			_endTime = ext.EndTime;
		}

		public int EndTime
		{
			get { return _endTime; }
		}


		public override void PerformOnRuntime(ClanEventPerformContext context)
		{
			if (Initiator.GameId != Game.Id)
			{
				context.ClanWars.ClanEventAboutStateWasReceived();
			}
		}

		public override IChatMessage CreateClanChatMessage()
		{
			return new ClanChatMessageClanWarSearchStarted(this);
		}

		public override bool IsExpired()
		{
			return false;
		}
	}
}

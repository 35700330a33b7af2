using System;
using Sh.Clans.ClanResource;
using Sh.Clans.ClanWars;

namespace Sh.Clans
{
	/// <summary>
	/// What a clan event may change when it is performed: the manager, the player's clan, the
	/// dispatcher, the event list, the player's role, clan resources and clan wars. Built anew for
	/// each batch of events.
	/// </summary>
	public class ClanEventPerformContext
	{
		public readonly ClanManager ClanManager;
		public readonly ClanDataFull Clan;
		public readonly ClanEventsDispatcher.MutableClanEventsDispatcher EventsDispatcher;
		public readonly ClanEvents ClanEvents;
		public readonly ClanResourceManager ResourcesManager;
		public readonly ClanWarsManager ClanWars;
		private readonly Action<IClanRole> _updatePlayerRole;

		public ClanEventPerformContext(ClanManager clanManager, ClanDataFull clan, ClanEventsDispatcher.MutableClanEventsDispatcher eventsDispatcher, ClanEvents clanEvents, Action<IClanRole> updatePlayerRole, ClanResourceManager resourcesManager, ClanWarsManager clanWars)
		{
			ClanManager = clanManager;
			Clan = clan;
			EventsDispatcher = eventsDispatcher;
			ClanEvents = clanEvents;
			_updatePlayerRole = updatePlayerRole;
			ResourcesManager = resourcesManager;
			ClanWars = clanWars;
		}

		public void UpdatePlayerRole(IClanRole newRole)
		{
			_updatePlayerRole(newRole);
		}
	}
}

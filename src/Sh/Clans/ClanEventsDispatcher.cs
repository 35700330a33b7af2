/*
 * Declares clan-related events that listeners subscribe to on the base type. Raising them goes
 * through the nested MutableClanEventsDispatcher, whose Call methods invoke an event only when it
 * has subscribers.
 */
using System;
using System.Collections.Generic;
using Sh.ServerInteraction;

namespace Sh.Clans
{
	public class ClanEventsDispatcher
	{
		public event Action PlayerEntersOrLeavesClan;
		public event Action PlayerRoleChanged;
		public event Action LockStateChanged;

		public event Action PlayerClanChanged;
		public event Action<IClanDataFull> ClanDataChanged;
		public event Action<IEnumerable<IClanData>> ClanSearchResult;
		public event Action<bool> DuelExistenceChanged;

		public event Action<string> MessageOfTheDayChanged;

		/// <summary>
		/// Nested inside the base so it can invoke the base's events, while holders of the plain
		/// base type can only subscribe.
		/// </summary>
		public class MutableClanEventsDispatcher : ClanEventsDispatcher
		{
			private readonly ClanManager _clanManager;

			public MutableClanEventsDispatcher(ClanManager clanManager)
			{
				_clanManager = clanManager;
			}

			public void CallClanDataChanged(IClanDataFull clan)
			{
				ClanDataChanged?.Invoke(clan);

				// PlayerClanChanged fires only when the changed clan is the player's own, and
				// always after ClanDataChanged.
				if (PlayerClanChanged != null && _clanManager.IsPlayerInClan() && _clanManager.GetPlayerClan().Id == clan.Id)
				{
					PlayerClanChanged.Invoke();
				}
			}

			public void CallClanSearchResult(List<IClanData> clans)
			{
				ClanSearchResult?.Invoke(clans);
			}

			public void CallPlayerEntersOrLeavesClan()
			{
				PlayerEntersOrLeavesClan?.Invoke();
			}

			public void CallLockChanged()
			{
				LockStateChanged?.Invoke();
			}

			public void CallPlayerRoleChanged()
			{
				PlayerRoleChanged?.Invoke();
			}

			public void CallDuelExistenceChanged(bool exists)
			{
				DuelExistenceChanged?.Invoke(exists);
			}

			public void CallMessageOfTheDayChanged(string message)
			{
				MessageOfTheDayChanged?.Invoke(message);
			}
		}
	}
}

/*
 * Keeps the client's festival list in line with the server. Init ends and removes festivals absent
 * from both the active and the disabled lists. It then creates or updates an entry for each listed
 * festival, starting active ones normally and disabled ones deactivated when their window covers
 * the server time. Each tick ends festivals whose window has passed and passes the tick to the
 * rest. Ad notifications and content-state replies are routed to the entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Utils.Log;

namespace Sh.Festivals
{
	/// <summary>
	/// Keeps festivals in sync with the server state.
	/// Time - always server time.
	/// </summary>
	public class FestivalManager : ITimeDependentBehaviour
	{
		private readonly List<IFestivalEntry> _festivals = new List<IFestivalEntry>();

		public FestivalManager()
		{

		}
		
		public void Init(FestivalStateResponse state)
		{
			// Cleared on every sync, before festivals are rebuilt.
			FestivalsAdditionalResources.Clear();

			var stateFestivalEntries = state.FestivalsList;
			var disabledFestivalEntries = state.DisabledFestivalsList;

			//finish festivals
			for (int i = 0; i < _festivals.Count; i++)
			{
				var festival = _festivals[i];
				// True when the festival appears in neither list, despite the variable name.
				bool found = stateFestivalEntries.All(festivalFromServer => festivalFromServer.FestivalId != festival.Id) && //not active
				             disabledFestivalEntries.All(disabledFestivalFromServer => disabledFestivalFromServer.FestivalId != festival.Id); //not active by restrictions 
				if (found)
				{
					FinishFestival(festival);
					// Stepping back keeps the loop on the element that moved into slot i after the
					// removal.
					i--;
				}
			}

			foreach (var festivalEntry in stateFestivalEntries)
			{
				var copiedEntry = festivalEntry;
				InitFestivalFromServer(festivalEntry.FestivalId, festivalEntry.StartTime, festivalEntry.EndTime, 
					festival =>
					{
						// Active festivals are only started in the player's own normal location;
						// elsewhere the entry just gets its time window.
						if (Game.IsOurNormalLocation())
							festival.StartOrRestart(copiedEntry);
					});
			}

			foreach (var festivalEntry in disabledFestivalEntries)
			{
				InitFestivalFromServer(festivalEntry.FestivalId, festivalEntry.StartTime, festivalEntry.EndTime, 
					festival =>
					{
						// Disabled festivals start regardless of location.
						festival.StartOrRestartDeactivated();
					});
			}
		}

		private void InitFestivalFromServer(int festivalId, int startTime, int endTime, Action<IFestivalEntry> startFestivalAction)
		{
			IFestivalEntry festival = GetFestivalById(festivalId);
			if (festival == null)
			{
				festival = new FestivalEntry(festivalId);
				_festivals.Add(festival);
			}

			// The window must be set before the time checks and the start, which all read it.
			festival.SetTimeInterval(startTime, endTime);
			if (festival.ShouldStartOrRestart())
			{
				startFestivalAction(festival);
			}
			else if (festival.ShouldEnd()) // festival can be inactive because by restrictions, so check time is neccessary
			{
				// A new entry outside its window is NotStarted, so ShouldEnd is false and it stays
				// in the list without starting.
				FinishFestival(festival);
			}
		}

		private IFestivalEntry GetFestivalById(int id)
		{
			return _festivals.FirstOrDefault(entry => entry.Id == id);
		}

		#region ITimeDependentBehaviour

		public void UpdateGameTime()
		{
			//finishes festivals that should end
			for (int i = 0; i < _festivals.Count; i++) //do not use foreach
			{
				IFestivalEntry festival = _festivals[i];
				if (festival.ShouldEnd())
				{
					FinishFestival(festival);
					// Same index step back as in Init after FinishFestival removes the entry.
					i--;
				}
			}

			// Runs after the removals, so ended festivals get no tick.
			foreach (var festivalEntry in _festivals)
				festivalEntry.UpdateGameTime();
		}

		private void FinishFestival(IFestivalEntry festival)
		{
			festival.End();
			// End clears the entry's providers before it leaves the list.
			_festivals.Remove(festival);
		}
		
		public TimeDependentType GetTimeDependentType()
		{
			return TimeDependentType.SessionBehaviour;
		}

		public int GetTimeDependentId()
		{
			return 22;
		}

		#endregion

		public void ProcessAdWatching(ShowFestivalAdsNotification notification)
		{
			foreach (var entry in _festivals)
				entry.TryProcessAdWatching(notification);
		}

		public bool HasActiveFestival(int festivalId)
		{
			IFestivalEntry festival = GetFestivalById(festivalId);
			// True only for entries in Started state; deactivated entries report false.
			return festival != null && festival.IsStartedAndActive();
		}

		public void ProcessFestivalContentState(FestivalContentStateByTypeResponse state)
		{
			IFestivalEntry festival = GetFestivalById(state.FestivalId);
			// Replies for unknown festival ids are dropped.
			if (festival != null)
				festival.UpdateContentStateFromServer(state);
		}
	}
}

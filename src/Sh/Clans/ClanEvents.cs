using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.Clans.Events;
using Sh.ServerInteraction;

namespace Sh.Clans
{
	/// <summary>
	/// The events of the player's clan, oldest first. New server events are built by
	/// ClanEventsFactory and performed; expired and superseded events are removed and reported
	/// through EventsRemoved, so the manager can dispose them.
	/// </summary>
	public class ClanEvents
	{
		private readonly List<IClanEvent> _events = new List<IClanEvent>();
		private readonly ClanEventsFactory _factory;
		private int _clanId;

		public event Action<ReadOnlyCollection<IClanEvent>> EventsRemoved;
		public event Action<ReadOnlyCollection<IClanEvent>> EventsAdded;
		/// <summary>
		/// Raised when the whole list is replaced: on init and on leaving the clan.
		/// </summary>
		public event Action EventsReset;

		public ClanEvents(IClanManager clanManager)
		{
			_factory = new ClanEventsFactory(clanManager);
		}

		public ReadOnlyCollection<IClanEvent> Events { get { return _events.AsReadOnly(); } }

		public void Init(int clanId, ClanEventPerformContext context, ClanEventsView view)
		{
			_clanId = clanId;
			_events.Clear();
			foreach (IClanEvent clanEvent in CreateEvents(view))
			{
				_events.Add(clanEvent);
				clanEvent.PerformOnInit(context);
			}
			RemoveExpired();
			EventsReset?.Invoke();
		}

		public void ProcessNewEvents(ClanEventPerformContext context, ClanEventsView view)
		{
			var added = new List<IClanEvent>();
			foreach (IClanEvent clanEvent in CreateEvents(view))
			{
				if (_events.Any(existing => existing.Id == clanEvent.Id))
				{
					continue;
				}
				// The event acts on the events before it (a gift replaces its older entries), then
				// joins them.
				clanEvent.PerformOnInit(context);
				clanEvent.PerformOnRuntime(context);
				_events.Add(clanEvent);
				added.Add(clanEvent);
			}
			if (added.Count > 0)
			{
				EventsAdded?.Invoke(added.AsReadOnly());
			}
		}

		private IEnumerable<IClanEvent> CreateEvents(ClanEventsView view)
		{
			return view.EventsList
				.Select(serverEvent => _factory.Create(serverEvent, view, _clanId))
				.OrderBy(clanEvent => clanEvent.CreateTime)
				.ToList();
		}

		public void LeaveClan()
		{
			var removed = _events.ToList();
			_events.Clear();
			if (removed.Count > 0)
			{
				EventsRemoved?.Invoke(removed.AsReadOnly());
			}
			EventsReset?.Invoke();
		}

		/// <summary>
		/// Called every second: drops the events whose time is over.
		/// </summary>
		public void Update()
		{
			RemoveExpired();
		}

		private void RemoveExpired()
		{
			RemoveEventsIf(clanEvent => clanEvent.IsExpired());
		}

		public void RemoveEventsIf(Predicate<IClanEvent> condition)
		{
			var removed = _events.Where(clanEvent => condition(clanEvent)).ToList();
			if (removed.Count == 0)
			{
				return;
			}
			_events.RemoveAll(condition);
			EventsRemoved?.Invoke(removed.AsReadOnly());
		}

		public void RemoveDuelInitiateEvents(int initiatorId)
		{
			RemoveEventsIf(clanEvent => clanEvent is ClanEventDuelInitiate && ((ClanEventDuelInitiate) clanEvent).Initiator.GameId == initiatorId);
		}

		public void RemoveDuelAcceptEvents(int initiatorId)
		{
			RemoveEventsIf(clanEvent => clanEvent is ClanEventDuelAccept && ((ClanEventDuelAccept) clanEvent).Initiator.GameId == initiatorId);
		}

		public void RemoveCoopInitiateEvent(int initiatorId)
		{
			RemoveEventsIf(clanEvent => clanEvent is ClanEventCoopInitiate && ((ClanEventCoopInitiate) clanEvent).Initiator.GameId == initiatorId);
		}

		public void RemoveClanGiftsById(long giftId)
		{
			RemoveEventsIf(clanEvent => clanEvent is ClanEventClanGift && ((ClanEventClanGift) clanEvent).ClanGift.Id == giftId);
		}
	}
}

using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sh.ServerInteraction;

namespace Sh
{
	/// <summary>
	/// Notable events of other players the server announces (super chests, season and portal
	/// winners, legendary items), kept in order of arrival for this session.
	/// </summary>
	public class SuperEventsManager : ITimeDependentBehaviour
	{
		private readonly List<SuperEvent> _events = new List<SuperEvent>();

		public ReadOnlyCollection<SuperEvent> Events
		{
			get { return _events.AsReadOnly(); }
		}

		/// <summary>
		/// An event already received (same id) is not added again.
		/// </summary>
		public void AddNewEvent(SuperEventResponse response)
		{
			var superEvent = response.SuperEvent;
			if (superEvent == null || _events.Exists(item => item.Id == superEvent.Id))
			{
				return;
			}
			_events.Add(superEvent);
		}

		public void UpdateGameTime()
		{
		}

		public TimeDependentType GetTimeDependentType()
		{
			return TimeDependentType.SessionBehaviour;
		}

		public int GetTimeDependentId()
		{
			return TimeDependentId.SuperEvents;
		}

		public void Dispose()
		{
			_events.Clear();
		}
	}
}

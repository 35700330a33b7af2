/*
 * Tracks server-sent random events by event id and attaches their state to rooms. New events
 * arriving while the location editor is open or a tutorial runs are buffered, as are updates
 * arriving while the editor is open. They are replayed when the editor closes or the tutorial
 * ends. A starting tutorial pauses every tracked event, and its end resumes them. When rooms
 * merge, at most one active event survives, on the absorbing room; resolving a room event informs
 * the server and drops the event once no rooms remain. Dispose removes the subscriptions the
 * constructor adds.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Rooms;
using Sh.Rooms.StateListeners;
using Sh.Tutorial;
using Sh.Units;
using Sh.UnityUI.GuiSystem;
using UnityEngine;

namespace Sh
{
	public class RandomEventsManager
	{
		readonly RoomsManager _rooms;
		readonly LocationEditor _locationEditor;
		private readonly TutorialManager _tutorial;

		/// <summary>
		/// One event can cover several rooms, so GetForRoom scans these for the first event whose
		/// Rooms contains a room id.
		/// </summary>
		readonly Dictionary<int, Sh.RandomEvent> _events = new Dictionary<int, Sh.RandomEvent>();
		/// <summary>
		/// Server messages held until ProcessDelayedRandomEvents can replay them; RemoveRoomEvent
		/// drops entries naming a removed room.
		/// </summary>
		private readonly List<RandomEventResponse> _delayedEvents = new List<RandomEventResponse>();
		private readonly List<RandomEventUpdateResponse> _delayedEventsUpdates = new List<RandomEventUpdateResponse>();

		public RandomEventsManager(LocationEditor locationEditor, RoomsManager rooms, TutorialManager tutorial)
		{
			_locationEditor = locationEditor;
			_rooms = rooms;
			this._tutorial = tutorial;
			_locationEditor.OnClose += ProcessDelayedRandomEvents;
			this._tutorial.OnStartOrContinueTutorial += this.OnStartTutorial;
			this._tutorial.OnEndTutorial += this.OnEndTutorial;
		}

		public bool Empty { get { return _events.Count == 0; } }

		public void Dispose()
		{
			if (_locationEditor != null)
				_locationEditor.OnClose -= ProcessDelayedRandomEvents;
			if (this._tutorial != null)
			{
				this._tutorial.OnStartOrContinueTutorial -= this.OnStartTutorial;
				this._tutorial.OnEndTutorial -= this.OnEndTutorial;
			}
		}

		private void OnStartTutorial()
		{
			foreach (KeyValuePair<int, Sh.RandomEvent> ev in this._events)
				ev.Value.Pause();
		}

		private void OnEndTutorial()
		{
			foreach (KeyValuePair<int, Sh.RandomEvent> ev in this._events)
				ev.Value.Resume();
			this.ProcessDelayedRandomEvents();
		}

		void ProcessDelayedRandomEvents()
		{
			// Replays only with the editor closed and no tutorial running, so NewRandomEvent won't
			// buffer again during the loop; both lists are cleared afterwards.
			if (_locationEditor == null || _tutorial == null || _locationEditor.IsActive || this._tutorial.IsUnderAnyTutorial())
				return;

			foreach (RandomEventResponse evt in _delayedEvents)
				NewRandomEvent(evt);
			_delayedEvents.Clear();

			foreach (RandomEventUpdateResponse evt in _delayedEventsUpdates)
				UpdateRandomEvent(evt);
			_delayedEventsUpdates.Clear();
		}

		public void NewRandomEvent(RandomEventResponse data)
		{
			if (Game.IsNotOurNormalLocation())
				return;

			if (_locationEditor.IsActive)
			{
				_delayedEvents.Add(data);
				return;
			}
			if (this._tutorial.IsUnderAnyTutorial())
			{
				this._delayedEvents.Add(data);
				return;
			}

			// A missing room, or an unaccepted event on a room under construction, discards the
			// whole event, not just that room. Example: rooms [3, 7], room 7 under construction,
			// not accepted, so nothing is created.
			foreach (int roomId in data.RoomIdsList)
			{
				RoomBase room = _rooms.GetRoomById(roomId);
				if (room == null)
					return;

				if (!data.Accepted && room.IsUnderConstruction())
					return;
			}
			if (DataHelper.RandomEvents.GetRandomEvent(data.RandomEventId) == null)
				return;
			// A repeated or replayed message with a known id creates no second event.
			if (_events.ContainsKey(data.Id))
				return;

			Sh.RandomEvent evt = new Sh.RandomEvent(data);
			_events[evt.Id] = evt;
			foreach (int roomId in data.RoomIdsList)
			{
				RoomBase room = _rooms.GetRoomById(roomId);
				evt.AddOrRestoreRoomState(room);
			}

			// Only a not-yet-accepted event plays its start sound and sends acceptance; an
			// accepted one just restores room state.
			if (!data.Accepted)
			{
				if (!string.IsNullOrEmpty(evt.RoomEvent.StartSound))
					Main.Instance.Audio.PlaySound(evt.RoomEvent.StartSound, 1f);
				RandomEventsCommand.AcceptEvent(data.Id);
			}
		}

		public void StackRooms(List<RoomBase> mergedRooms, RoomBase absorbRoom)
		{
			if (Empty)
			{
				CleanupAllEvents(mergedRooms, absorbRoom);
				return;
			}

			// Remember evt with lowest Id to be placed in the final merged room, because the only rooms that have events on them after merging are rooms selected by user in popup before animation starts
			Sh.RandomEvent evtToBePlaced = null;
			foreach (RoomBase room in mergedRooms)
			{
				Sh.RandomEvent evt = GetForRoom(room.Id);
				if (evt == null)
					continue;
				RoomEventController eventController = evt.GetEventController(room.Id);
				if (eventController == null || eventController.State != RoomEventController.EventState.Active)
					continue;
				if (evtToBePlaced == null || evt.Id < evtToBePlaced.Id)
					evtToBePlaced = evt;
			}
			Sh.RandomEvent evtToBePlacedInAbsorbingRoom = GetForRoom(absorbRoom.Id);
			if (evtToBePlacedInAbsorbingRoom != null)
			{
				RoomEventController eventController = evtToBePlacedInAbsorbingRoom.GetEventController(absorbRoom.Id);
				if (eventController == null || eventController.State != RoomEventController.EventState.Active)
					evtToBePlacedInAbsorbingRoom = null;
			}

			Sh.RandomEvent eventToStayInMergedRoom;
			if (evtToBePlacedInAbsorbingRoom != null && evtToBePlaced != null)
				eventToStayInMergedRoom = evtToBePlacedInAbsorbingRoom.Id < evtToBePlaced.Id
					? evtToBePlacedInAbsorbingRoom
					: evtToBePlaced;
			else if (evtToBePlacedInAbsorbingRoom == null)
				eventToStayInMergedRoom = evtToBePlaced;
			else
				eventToStayInMergedRoom = evtToBePlacedInAbsorbingRoom;

			// Cleanup can remove the survivor from _events when its last room is detached, which
			// is why it is re-registered before being restored on the absorbing room.
			CleanupAllEvents(mergedRooms, absorbRoom);
			if (eventToStayInMergedRoom != null)
			{
				if (!_events.ContainsKey(eventToStayInMergedRoom.Id))
					_events[eventToStayInMergedRoom.Id] = eventToStayInMergedRoom;

				eventToStayInMergedRoom.AddOrRestoreRoomState(absorbRoom);
			}
		}

		/// <summary>
		/// Destroys any RoomEventController on every merged room and on the absorbing room, and
		/// detaches their events.
		/// </summary>
		void CleanupAllEvents(List<RoomBase> mergedRooms, RoomBase absorbRoom)
		{
			mergedRooms.ForEach(room =>
			{
				RoomEventController eventController = room.GetComponent<RoomEventController>();
				if (eventController != null)
				{
					eventController.Cleanup();
					Object.Destroy(eventController);
				}
				RemoveRoomEvent(room.Id);
			});

			RoomEventController absorbEventController = absorbRoom.GetComponent<RoomEventController>();
			if (absorbEventController != null)
			{
				absorbEventController.Cleanup();
				Object.Destroy(absorbEventController);
			}
			RemoveRoomEvent(absorbRoom.Id);
		}

		/// <summary>
		/// False when the unit has no working room or that room has no controller; otherwise the
		/// controller decides.
		/// </summary>
		public bool IsUnitFighting(Unit unit)
		{
			if (unit.GetWorker().CurrentWorkingRoom == null)
				return false;
			RoomEventController eventController = unit.GetWorker().CurrentWorkingRoom.GetComponent<RoomEventController>();
			if (eventController == null)
				return false;
			return eventController.IsUnitFighting(unit);
		}

		Sh.RandomEvent GetForRoom(int roomId)
		{
			foreach (KeyValuePair<int, Sh.RandomEvent> kv in _events)
				if (kv.Value.Rooms.ContainsKey(roomId))
					return kv.Value;
			return null;
		}
		void RemoveRoomEvent(int roomId)
		{
			Sh.RandomEvent evt = GetForRoom(roomId);
			if (evt == null)
				return;

			evt.RemoveRoomState(roomId);
			// Buffered messages naming this room are discarded so a later replay can't restore
			// state on it.
			_delayedEvents.RemoveAll(delayed => delayed.RoomIdsList.Contains(roomId));
			_delayedEventsUpdates.RemoveAll(delayed => delayed.RoomIdsList.Contains(roomId));
			if (evt.Empty)
				_events.Remove(evt.Id);
		}

		public void UpdateRandomEvent(RandomEventUpdateResponse data)
		{
			if (Game.IsNotOurNormalLocation())
				return;

			// Updates wait only for the editor, not for a tutorial, and an update for an unknown
			// event id is ignored.
			if (_locationEditor.IsActive)
			{
				_delayedEventsUpdates.Add(data);
				return;
			}

			Sh.RandomEvent evt = _events.ContainsKey(data.Id) ? _events[data.Id] : null;
			if (evt == null)
				return;

			foreach (int roomId in data.RoomIdsList)
			{
				RoomBase room = _rooms.GetRoomById(roomId);
				if (room == null)
					continue;

				evt.AddOrRestoreRoomState(room);
				// Each existing room gets state and the server is told the spread to that room was
				// accepted; missing rooms are skipped.
				RandomEventsCommand.AcceptEventPropagation(evt.Id, room.Id);
			}
		}

		/// <summary>
		/// The boss click sound plays before the checks. Resolution then needs at least one worker
		/// positioned inside the room. With no workers a message is shown; with workers all outside
		/// it returns silently.
		/// </summary>
		public void ResolveRoomEvent(int roomId, bool fromUserAction)
		{
			Sh.RandomEvent evt = GetForRoom(roomId);
			if (evt == null)
				return;

			if (!string.IsNullOrEmpty(evt.RoomEvent.BossClickSound))
				Main.Instance.Audio.PlaySound(evt.RoomEvent.BossClickSound, 1f);

			RoomBase room = _rooms.GetRoomById(roomId);

			if(room.GetWorkers().Empty())
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.RandomEvents.NoWorkersForEventResolution"));
				return;
			}
			bool unitIsOnTopOfIt = false;
			foreach (Unit unit in room.GetWorkers())
			{
				if(room.ContainsPoint(unit.transform.position))
				{
					unitIsOnTopOfIt = true;
					break;
				}
			}
			if(!unitIsOnTopOfIt)
			{
				return;
			}

			// The server is notified before local state is cleared, and the event is removed once
			// it has no rooms left.
			RandomEventsCommand.ResolveEvent(evt.Id, roomId);

			evt.ClearRoomState(roomId, fromUserAction);
			if (evt.Empty)
				_events.Remove(evt.Id);
		}

		/// <summary>
		/// Tells the listener at once when the unit's working room already carries a
		/// RoomEventController.
		/// </summary>
		public void UnitGotComponent(Unit unit, IRandomEventListener component)
		{
			if (unit.GetWorker().CurrentWorkingRoom == null)
				return;
			RoomEventController eventController = unit.GetWorker().CurrentWorkingRoom.GetRoom().GetComponent<RoomEventController>();
			if (eventController == null)
				return;
			component.OnRandomEventStarted();
		}
	}
}

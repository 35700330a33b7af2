/*
 * Raises RoomUpgraded for each room that passes a filter whenever the player's own location
 * reports a finished room construction. The room event is hooked when that location loads and
 * unhooked before it is destroyed, so the listener follows location reloads. If the listener is
 * created while that location is already loaded, it hooks the event at once. Dispose drops both
 * location handlers and unhooks the room event.
 */
using System;
using static Sh.Settings.Room.Types;

namespace Sh.Rooms.HelpingComponents
{
	public class RoomGradeListener
	{
		private readonly CheckRoomDelegate _checkRoomDelegate;

		public delegate bool CheckRoomDelegate(RoomBase room);

		public event Action<RoomBase> RoomUpgraded;

		public static RoomGradeListener CreateForThroneRoom()
		{
			// The filter accepts only rooms of type THRONE.
			return new RoomGradeListener(room => room.Room.Type == Sh.Settings.Room.Types.Type.THRONE);
		}

		public RoomGradeListener(CheckRoomDelegate checkRoomDelegate)
		{
			_checkRoomDelegate = checkRoomDelegate;
			AfterLocationLoadedCommands.Instance.AfterOurLocationLoaded += OnOurLocationLoaded;
			AfterLocationLoadedCommands.Instance.BeforeLocationDestruction += OnBeforeLocationDestroyed;

		    if (Game.IsOurNormalLocation())
		    {
		        OnOurLocationLoaded();
		    }
		}

		private void OnOurLocationLoaded()
		{
			Game.Instance.Location.Rooms.OnRoomConstructionComplete += OnRoomConstructionComplete;
		}

		private void OnBeforeLocationDestroyed()
		{
		    if (Game.IsOurNormalLocation())
		    {
		        Game.Instance.Location.Rooms.OnRoomConstructionComplete -= OnRoomConstructionComplete;
		    }
		}

		private void OnRoomConstructionComplete(RoomBase room)
		{
			if(_checkRoomDelegate.Invoke(room))
			{
				if(RoomUpgraded != null)
					RoomUpgraded(room);
			}
		}

	    public void Dispose()
	    {
	        AfterLocationLoadedCommands.Instance.AfterOurLocationLoaded -= OnOurLocationLoaded;
	        AfterLocationLoadedCommands.Instance.BeforeLocationDestruction -= OnBeforeLocationDestroyed;
            OnBeforeLocationDestroyed();
	    }
	}
}

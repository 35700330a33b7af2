/*
 * Tutorial step that opens input only to one room's object and completes once the location state
 * reports that room as selected. The room is looked up by id at construction. OnStart subscribes
 * to state changes and OnStop unsubscribes and disables input, so the two must always run in
 * pairs.
 */
using System.Collections.Generic;
using Sh.Rooms;
using Sh.Settings;

namespace Sh.Tutorial
{
    /// <summary>
    /// Lets only the given room through and ends when it gets selected.
    /// </summary>
    public class TutorialActionClickRoom : BaseTutorialAction
    {
        private readonly RoomBase _room;
        private bool _roomWasClicked;

        public TutorialActionClickRoom(TutorialAction action)
        {
            var click = action.GetExtension(TutorialClickRoom.Ext);
            _room = Game.Instance.Location.Rooms.GetRoomById(click.RoomId);
        }

        protected override void OnStart()
        {
            if (_room != null)
            {
                AllowLocationElements(new List<string> { _room.gameObject.name });
            }

            Game.Instance.Location.StateManager.OnStateChanged += OnStateChanged;
        }

        protected override void OnStop()
        {
            if (Game.Instance != null)
            {
                Game.Instance.Location.StateManager.OnStateChanged -= OnStateChanged;
            }

            DisableInput();
        }

        private void OnStateChanged(ILocationState currentState)
        {
            var selected = currentState as LocationState.MainStateSelectedRoom;
            // Only a switch into the selected-room state for this room's id sets the flag, and the
            // flag stays set even if the room is later deselected.
            if (selected != null && _room != null && selected.GetSelectedRoom().Id == _room.Id)
            {
                _roomWasClicked = true;
            }
        }

        public override bool IsComplete()
        {
            // A room id that matches no room completes the step at once.
            return _roomWasClicked || _room == null;
        }
    }
}

/*
 * Shows an arrow on a configured room and completes once the location enters the selected-room
 * state for that room. The constructor looks the room up by id, and the arrow targets the name of
 * its game object.
 */
using Sh.Rooms;

namespace Sh.Tutorial
{
    public class TutorialActionShowArrowRoom : BaseTutorialAction
    {
        private Settings.TutorialShowArrowRoom _showRoom;
        private RoomBase _room;
        private bool _roomWasClicked;

        public TutorialActionShowArrowRoom(Settings.TutorialAction action)
        {
            _showRoom = action.GetExtension<Settings.TutorialShowArrowRoom>(Settings.TutorialShowArrowRoom.Ext);
            _room = Game.Instance.Location.Rooms.GetRoomById(_showRoom.RoomId);
        }
        
        /// <summary>
        /// Don't block activity on arrow navigation fail.
        /// </summary>
        protected override void OnStart()
        {
            ShowArrowOnLocationElement(_room.gameObject.name, _showRoom.Orientation, null);
            Game.Instance.Location.StateManager.OnStateChanged += OnStateChanged;
        }

        protected override void OnStop()
        {
            // Unsubscribes before hiding the arrow, so a late state change cannot show the arrow
            // again after stop.
            Game.Instance.Location.StateManager.OnStateChanged -= OnStateChanged;
            if (_tutorialView != null)
            {
                _tutorialView.HideArrow();
                _tutorialView.HideNpcFromTutorialAction();
            }
            DisableInput();
        }

        /// <summary>
        /// Any other state change, including selecting a different room, shows the arrow again
        /// instead of failing the action.
        /// </summary>
        private void OnStateChanged(ILocationState currentState)
        {
            var mainState = currentState as LocationState.MainStateSelectedRoom;
            if (mainState != null && mainState.GetSelectedRoom().Id == _room.Id)
            {
                _roomWasClicked = true;
            }
            else
            {
                ShowArrowOnLocationElement(_room.gameObject.name, _showRoom.Orientation, null);
            }
        }

        public override bool IsComplete()
        {
            return _roomWasClicked;
        }
    }
}

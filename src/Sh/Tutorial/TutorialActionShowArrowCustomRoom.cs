/*
 * Points an arrow at the room chosen by the base select-room action. The action completes when the
 * location enters the selected-room state for that exact room. If the room does not exist, the
 * action starts both complete and failed. Any UI tap, or a state change to anything other than
 * selecting that room, marks the action failed.
 */
using System.Linq;
using Sh.Settings;
using UnityEngine;

namespace Sh.Tutorial
{
    public class TutorialActionShowArrowCustomRoom : TutorialActionSelectCustomRoom
    {
        private bool _roomWasClicked;
        private bool _isFailed;

        public TutorialActionShowArrowCustomRoom(TutorialAction action) : base(action)
        {
            _roomWasClicked = !IsRoomExists();
            _isFailed = !IsRoomExists();
        }

        protected override void OnStart()
        {
            AllowLocationElements(new System.Collections.Generic.List<string> { _expectedRoom.gameObject.name }, false);
            ShowArrowOnLocationElement(_expectedRoom.gameObject.name, ArrowOrientation.DOWN, null);

            // The camera tween is skipped when a camera tween action is among the currently
            // scheduled actions.
            bool isNoCameraActions = ScheduledTutorialEntity.GetCurrentActions().All(element => element.Type != TutorialAction.Types.Type.TUTORIAL_CAMERA_TWEEN_TO);
            if (isNoCameraActions)
            {
                // The tween uses the room width plus 4 cells, so a room 6 cells wide gives 10.
                Game.Instance.CameraNavigator.TweenTo(_expectedRoom.transform.position, _expectedRoom.GetWidthInCells() + 4);
            }

            Game.Instance.Location.StateManager.OnStateChanged += OnStateChanged;
        }

        protected override void OnStop()
        {
            Game.Instance.Location.StateManager.OnStateChanged -= OnStateChanged;

            if (_tutorialView != null)
            {
                _tutorialView.HideArrow();
                _tutorialView.HideNpcFromTutorialAction();
            }
            DisableInput();
        }

        private void OnStateChanged(ILocationState currentState)
        {
            var state = currentState as Sh.LocationState.MainStateSelectedRoom;
            if (state != null && state.GetSelectedRoom().Id == _expectedRoom.Id)
            {
                _roomWasClicked = true;
            }
            else
            {
                _isFailed = true;
                // After a failing state change the arrow is shown on the expected room again.
                ShowArrowOnLocationElement(_expectedRoom.gameObject.name, ArrowOrientation.DOWN, null);
            }
        }

        public override void OnInput(GameObject ui)
        {
            // Room clicks arrive through OnStateChanged, so any UI tap that reaches here counts as
            // a failure.
            _isFailed = true;
        }

        public override bool IsComplete()
        {
            return _roomWasClicked;
        }

        public override bool IsFailed()
        {
            return _isFailed;
        }
    }
}

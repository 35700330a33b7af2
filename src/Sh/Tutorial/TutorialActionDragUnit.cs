/*
 * Tutorial step that guides the player to drag one unit into one room, and is done once a move
 * request for exactly that unit and room passes through it. The constructor looks up both by id
 * and marks the step done at once when either is missing or the unit already works in that room.
 * OnStart moves the camera, shows the drag effect and listens for location state changes until
 * OnStop.
 */
using System.Linq;
using Sh.LocationState;
using Sh.Rooms;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Units;
using Sh.Utils.Log;
using UnityEngine;
using Log = Sh.Utils.Log;


namespace Sh.Tutorial
{
    public class TutorialActionDragUnit : BaseTutorialAction
    {
        private readonly TutorialDragUnit _dragUnit;
        private readonly Unit _unit;
        private readonly RoomBase _room;
        /// <summary>
        /// Starts at its first member, ShowArrowOnUnit, so the drag effect shows on the unit until
        /// a state change switches it.
        /// </summary>
        private ShowArrowState _showArrowState;
        private bool _isComplete;

        private enum ShowArrowState
        {
            ShowArrowOnUnit,
            ShowArrowOnRoom,
        }

        public TutorialActionDragUnit(TutorialAction action)
        {
            _dragUnit = action.GetExtension(TutorialDragUnit.Ext);
            _unit = Game.Instance.Location.Units.GetUnitById(_dragUnit.UnitId);
            _room = Game.Instance.Location.Rooms.GetRoomById(_dragUnit.RoomId);
            // && binds tighter than ||, so the working room is read only when both unit and room
            // exist; being done here also keeps UpdateTutorialArrow from touching a null unit or
            // room.
            _isComplete = _unit == null || _room == null || _unit.GetWorker().Working && _unit.GetWorker().CurrentWorkingRoom.GetRoom().Id == _room.Id;
        }

        public Unit TargetUnit
        {
            get { return _unit; }
        }

        public RoomBase TargetRoom
        {
            get { return _room; }
        }

        private void ShowArrowOnUnit()
        {
            _tutorialView.ShowDragAndDropEffect(_unit, _room);

            if (!string.IsNullOrEmpty(_dragUnit.InfoTextId))
            {
                _tutorialView.ShowInfoText(Localization.Get(_dragUnit.InfoTextId), _unit.gameObject);
            }
        }

        private void UpdateTutorialArrow()
        {
            if (!IsComplete())
            {
                // Camera moves are left to any camera tween action running alongside this one.
                if (ScheduledTutorialEntity.GetCurrentActions().All(element => element.Type != TutorialAction.Types.Type.TUTORIAL_CAMERA_TWEEN_TO))
                {
                    // A queued unit aims the camera halfway between a fixed point and the room
                    // center: a center of (7, 2, 0) gives ((-5 + 7) / 2, (0 + 2) / 2, 0) = (1, 1,
                    // 0). Other units use the fixed point (4, 1, 0).
                    var position = _unit.InQueue
                        ? (new Vector3(-5f, 0f, 0f) + _room.GetCenter()) / 2f
                        : new Vector3(4f, 1f);
                    Game.Instance.CameraNavigator.TweenTo(position, 5f);
                }
                AllowLocationElements(new System.Collections.Generic.List<string> { _unit.gameObject.name, _room.gameObject.name }, true);

                switch (_showArrowState)
                {
                    case ShowArrowState.ShowArrowOnUnit:
                        ShowArrowOnUnit();
                        break;
                    case ShowArrowState.ShowArrowOnRoom:
                        // While dragging, the drag effect shown earlier stays and nothing new is
                        // added.
                        break;
                    default:
                        Log.Logger.Error("invalid state!");
                        break;
                }
            }
        }

        private void OnStateChanged(ILocationState currentState)
        {
            var state = currentState as MainStateDragUnit;

            if (state != null)
            {
                _showArrowState = ShowArrowState.ShowArrowOnRoom;
                _tutorialView.HideNpcFromTutorialAction();
            }
            else
            {
                _showArrowState = ShowArrowState.ShowArrowOnUnit;
            }
            UpdateTutorialArrow();
        }

        protected override void OnStart()
        {
            UpdateTutorialArrow();

            // Subscribed after the first update, so that update always uses the initial unit
            // state; OnStop removes the handler again.
            Game.Instance.Location.StateManager.OnStateChanged += OnStateChanged;
        }

        protected override void OnStop()
        {
            if (_tutorialView != null)
            {
                _tutorialView.StopDragAndDropEffect();
            }

            Game.Instance.Location.StateManager.OnStateChanged -= OnStateChanged;

            DisableInput();
        }

        public override void OnPrepareTutorialDependedGameRequest(GameRequest request)
        {
            if (request.GetRequestType() == BaseRequest.Types.Type.MOVE_UNIT_TO_ROOM)
            {
                var sequentalOrder = (TutorialDependedGameRequest<MoveUnitToRoomRequest>)request;
                var extensionCommand = sequentalOrder.GetRequestData().GetExtension(MoveUnitToRoomRequest.Cmd);

                // Both ids must match; moving this unit elsewhere, or another unit here, leaves
                // the step open. Flushing is enabled only when the session is no longer under any
                // tutorial.
                if (extensionCommand.UnitId == _unit.Id && extensionCommand.RoomId == _room.Id)
                {
                    _isComplete = true;
                    request.SetFlushing(!Main.Instance.Session.Tutorial.IsUnderAnyTutorial());
                }
            }
        }

        public override bool IsComplete()
        {
            return _isComplete;
        }
    }
}

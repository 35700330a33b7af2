/*
 * Tutorial step that has the player drag the first queued unit into the room chosen by the base
 * class. It builds one TutorialActionDragUnit from the unit id, the room id and the info text.
 * Start, stop, game-request preparation and completion are all passed on to that same inner action
 * for the whole step.
 */
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.Tutorial
{
    /// <summary>
    /// Has the player drag the first unit waiting in the queue into the chosen room: the drag
    /// itself is a TutorialActionDragUnit built for that unit and room.
    /// </summary>
    public class TutorialActionDragQueuedUnit : TutorialActionSelectCustomRoom
    {
        private readonly string _infoTextId;
        private TutorialActionDragUnit _dragUnit;

        public TutorialActionDragQueuedUnit(TutorialAction action)
            : this(action.GetExtension(TutorialDragQueuedUnit.Ext))
        {
        }

        private TutorialActionDragQueuedUnit(TutorialDragQueuedUnit data) : base(data.Room)
        {
            _infoTextId = data.InfoTextId;
        }

        public TutorialActionDragUnit GetActionDragUnit()
        {
            // The inner action is built on the first call rather than in the constructor, so the
            // unit queue and the room are read at that first call; later calls reuse it.
            if (_dragUnit == null)
            {
                var unit = Game.Instance.Location.Units.FirstOrDefault(item => item.InQueue);
                var dragAction = new TutorialAction(TutorialAction.Types.Type.TUTORIAL_DRAG_UNIT, null);
                // An id of 0 is passed when no unit is queued or the room does not exist.
                dragAction.SetExtension(TutorialDragUnit.Ext, new TutorialDragUnit(
                    unit != null ? unit.Id : 0,
                    IsRoomExists() ? _expectedRoom.Id : 0,
                    _infoTextId));
                _dragUnit = new TutorialActionDragUnit(dragAction);
                // The inner action gets this step's view and its input and shadow settings.
                _dragUnit.SetEnvironment(_tutorialView, _isDisableInputNeeded, _isShadowNeeded);
            }

            return _dragUnit;
        }

        protected override void OnStart()
        {
            GetActionDragUnit().Start();
        }

        protected override void OnStop()
        {
            GetActionDragUnit().Stop();
        }

        public override void OnPrepareTutorialDependedGameRequest(GameRequest request)
        {
            GetActionDragUnit().OnPrepareTutorialDependedGameRequest(request);
        }

        public override bool IsComplete()
        {
            return GetActionDragUnit().IsComplete();
        }
    }
}

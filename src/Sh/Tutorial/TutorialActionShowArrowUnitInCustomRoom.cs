using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using Sh.Units;

namespace Sh.Tutorial
{
    /// <summary>
    /// Points the arrow at a worker of the chosen room and ends when that worker gets selected.
    /// A room without workers completes the step at once.
    /// </summary>
    public class TutorialActionShowArrowUnitInCustomRoom : TutorialActionSelectCustomRoom
    {
        private Unit _unit;

        public TutorialActionShowArrowUnitInCustomRoom(TutorialAction action) : base(action)
        {
        }

        protected override void OnStart()
        {
            var workers = IsRoomExists() ? _expectedRoom.GetWorkers() : null;
            _unit = workers == null ? null : workers.FirstOrDefault();
            if (_unit == null)
            {
                return;
            }

            AllowLocationElements(new List<string> { _unit.gameObject.name });
            ShowArrowOnLocationElement(_unit.gameObject.name, ArrowOrientation.DOWN, null);
        }

        protected override void OnStop()
        {
            if (_tutorialView != null)
            {
                _tutorialView.HideArrow();
                _tutorialView.HideNpcFromTutorialAction();
            }

            DisableInput();
        }

        public override bool IsComplete()
        {
            return _unit == null || _unit.VisualController.Selected();
        }
    }
}

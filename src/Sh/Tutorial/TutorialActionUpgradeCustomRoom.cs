/*
 * Tutorial step that opens input to the room chosen by the base class and points an arrow at it.
 * It completes once the room is under construction, or once the room's grade no longer meets the
 * grade condition in the step data.
 */
using System.Collections.Generic;
using Sh.Settings;

namespace Sh.Tutorial
{
    /// <summary>
    /// Points the arrow at the chosen room and ends once its upgrade has started (or the room no
    /// longer needs it).
    /// </summary>
    public class TutorialActionUpgradeCustomRoom : TutorialActionSelectCustomRoom
    {
        public TutorialActionUpgradeCustomRoom(TutorialAction action) : base(action)
        {
        }

        protected override void OnStart()
        {
            if (!IsRoomExists())
            {
                return;
            }

            AllowLocationElements(new List<string> { _expectedRoom.gameObject.name });
            ShowArrowOnLocationElement(_expectedRoom.gameObject.name, ArrowOrientation.DOWN, null);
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
            // A missing room completes the step, so the tutorial cannot stall on it.
            if (!IsRoomExists() || _expectedRoom == null)
            {
                return true;
            }

            // Without a grade in the data the condition always holds, and the comparison defaults
            // to EQUAL. The room still needs upgrading while its current grade meets that
            // comparison.
            var gradeStillNeedsUpgrade = !_data.HasRoomGrade || IsValueSuitable(_expectedRoom.Room.Grade, _data.RoomGrade,
                _data.HasRoomGradeCompare ? _data.RoomGradeCompare : CompareType.EQUAL);
            return _expectedRoom.IsUnderConstruction() || !gradeStillNeedsUpgrade;
        }
    }
}

/*
 * Shows one guidance arrow on a unit, a room or a UI element by running a one-step sub-tutorial.
 * The only state is the entity currently running. Every Show call first stops and drops it through
 * HideArrow, so at most one arrow started here is active at a time. Each call builds a step
 * holding a single arrow action, wraps it in a ScheduledTutorialEntity of type SubTutorial and
 * starts it.
 */
using UnityEngine.EventSystems;
using Sh.Rooms;
using Sh.Settings;
using Sh.Tutorial;
using Sh.Units;

namespace Sh
{
    public static class NavigationUtils
    {
        private static ScheduledTutorialEntity _scheduledTutorialEntity;

        public static void ShowArrowOnUnit(Unit unit)
        {
            HideArrow();
            _scheduledTutorialEntity = new ScheduledTutorialEntity(
                TutorialStepBuilder.Create().AddActionShowArrowOnUnit(unit.Id).Build(),
                ScheduledTutorialEntity.EnvironmentType.SubTutorial);
            _scheduledTutorialEntity.Start();
        }

        public static void ShowArrowOnRoom(RoomBase room)
        {
            HideArrow();
            _scheduledTutorialEntity = new ScheduledTutorialEntity(
                TutorialStepBuilder.Create().AddActionShowArrowOnRoom(room.Id).Build(),
                ScheduledTutorialEntity.EnvironmentType.SubTutorial);
            _scheduledTutorialEntity.Start();
        }

        public static void ShowArrowOnUi(UIBehaviour ui, ArrowOrientation orientation = ArrowOrientation.DOWN)
        {
            // The arrow targets the GameObject by its name, not by the component reference.
            ShowArrowOnUi(ui.gameObject.name, orientation);
        }

        public static void ShowArrowOnUi(string uiObjectName, ArrowOrientation orientation = ArrowOrientation.DOWN)
        {
            HideArrow();
            _scheduledTutorialEntity = new ScheduledTutorialEntity(
                TutorialStepBuilder.Create().AddActionShowArrowOnUi(uiObjectName, orientation).Build(),
                ScheduledTutorialEntity.EnvironmentType.SubTutorial);
            _scheduledTutorialEntity.Start();
        }

        public static void HideArrow()
        {
            // With nothing shown, the call only leaves the field null.
            if (_scheduledTutorialEntity != null)
            {
                _scheduledTutorialEntity.Stop();
            }

            _scheduledTutorialEntity = null;
        }
    }
}

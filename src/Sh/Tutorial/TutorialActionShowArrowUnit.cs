/*
 * Tutorial step that reuses the unit-click step and also points a downward arrow at the unit.
 * OnStop hides the arrow and the action's NPC before the base step turns input off.
 */
using Sh.Settings;

namespace Sh.Tutorial
{
    /// <summary>
    /// Points the arrow at a unit and ends when the unit gets selected.
    /// </summary>
    public class TutorialActionShowArrowUnit : TutorialActionClickUnit
    {
        public TutorialActionShowArrowUnit(TutorialAction action)
            : base(action.GetExtension(TutorialShowArrowUnit.Ext).UnitId)
        {
        }

        protected override void OnStart()
        {
            base.OnStart();
            // No arrow is shown without a view, or when the unit id matched no unit.
            if (_unit != null && _tutorialView != null)
            {
                ShowArrowOnLocationElement(_unit.gameObject.name, ArrowOrientation.DOWN, null);
            }
        }

        protected override void OnStop()
        {
            if (_tutorialView != null)
            {
                _tutorialView.HideArrow();
                _tutorialView.HideNpcFromTutorialAction();
            }

            base.OnStop();
        }
    }
}

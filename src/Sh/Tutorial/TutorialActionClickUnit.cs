/*
 * Tutorial step that opens input only to one unit's object and completes when that unit's visual
 * controller reports it selected. Subclasses reuse it through the protected constructor that takes
 * a unit id.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.Units;

namespace Sh.Tutorial
{
    /// <summary>
    /// Lets only the given unit through and ends when it gets selected.
    /// </summary>
    public class TutorialActionClickUnit : BaseTutorialAction
    {
        /// <summary>
        /// Stays null when the id matches no unit; the step then opens no input and completes at
        /// once.
        /// </summary>
        protected Unit _unit;

        public TutorialActionClickUnit(TutorialAction action)
            : this(action.GetExtension(TutorialClickUnit.Ext).UnitId)
        {
        }

        protected TutorialActionClickUnit(int unitId)
        {
            _unit = Game.Instance.Location.Units.GetUnitById(unitId);
        }

        protected override void OnStart()
        {
            if (_unit != null)
            {
                AllowLocationElements(new List<string> { _unit.gameObject.name });
            }
        }

        protected override void OnStop()
        {
            DisableInput();
        }

        public override bool IsComplete()
        {
            return _unit == null || _unit.VisualController.Selected();
        }
    }
}

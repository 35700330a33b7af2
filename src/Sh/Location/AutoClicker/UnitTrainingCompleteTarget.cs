/*
 * Auto clicker target on a unit's object. It becomes clickable once the unit's training has
 * completed and no tutorial is being scheduled, and a click completes the training cycle.
 */
using Sh.Tutorial;
using UnityEngine;
using static Sh.Settings.AutoClicker.Types;
using Sh.Units;

namespace Sh.Location.AutoClicker
{
    public class UnitTrainingCompleteTarget : MonoBehaviour, IAutoClickerTarget
    {
        private Unit _unit;

        private void Awake()
        {
            _unit = gameObject.GetComponent<Unit>();
        }

        public TargetType GetTargetType()
        {
            return TargetType.UNIT_TRAINING_COMPLETE_TARGET;
        }

        public Vector3 GetTargetPosition()
        {
            return _unit.transform.position;
        }

        public bool CanClick()
        {
            return _unit != null && _unit.TrainInfo.TrainCompleted() && !ScheduledTutorialEntity.IsSchedulingNow();
        }

        public bool Click()
        {
            if (_unit == null)
            {
                return false;
            }

            // Click rechecks completion rather than relying on an earlier CanClick, and it returns
            // false when training is not done.
            if (_unit.TrainInfo.TrainCompleted())
            {
                _unit.TrainInfo.CompleteCycle();
                return true;
            }

            return false;
        }
    }
}

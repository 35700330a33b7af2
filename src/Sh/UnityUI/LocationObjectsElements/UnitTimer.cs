/*
 * Shows a countdown label over a unit while the unit is queued. It registers with the game's
 * timed-object collection for its lifetime, and that collection calls UpdateGameTime.
 * InitUnitTimer must be called before the first update.
 */
using Sh.Settings;
using Sh.Units;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.LocationObjectsElements
{
    public class UnitTimer : AnchoredUiObject, ITimeDependentBehaviour
    {
        [SerializeField] private Text _timerLabel;
        private Unit _unit;
        private int _secondsLeft;

        protected void Awake()
        {
            Game.Instance.TimedGameObjectsCollection.AddBehaviour(this);
        }

        protected void OnDestroy()
        {
            // Game.Instance may already be gone when the object is destroyed during teardown.
            if (Game.Instance != null)
            {
                Game.Instance.TimedGameObjectsCollection.RemoveBehaviour(this);
            }
        }

        public void InitUnitTimer(Unit unit, int secondsLeft)
        {
            _unit = unit;
            _secondsLeft = secondsLeft;
        }

        public void UpdateGameTime()
        {            
            // Decrements before checking, so a timer started at 1 destroys itself on its first
            // update without showing 00:00. Example: 125 becomes 124 and shows "02:04".
            _secondsLeft--;
            // The timer also ends early if the unit is missing or has left the queue.
            if (_unit == null || !_unit.InQueue || _secondsLeft <= 0 )
            {
                Destroy(gameObject);
                return;
            }

            int minutes = _secondsLeft / 60;
            int seconds = _secondsLeft % 60;
            _timerLabel.text = $"{minutes:00}:{seconds:00}";
        }

        public TimeDependentType GetTimeDependentType()
        {
            return TimeDependentType.LocationBehaviour;
        }

        public int GetTimeDependentId()
        {
            return 13;
        }
    }
}

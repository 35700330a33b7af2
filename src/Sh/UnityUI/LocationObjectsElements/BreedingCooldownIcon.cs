using Sh.Units;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.LocationObjectsElements
{
    /// <summary>
    /// Over a unit in the living room: the time left until the unit may breed again; hidden
    /// while it may.
    /// </summary>
    public class BreedingCooldownIcon : AnchoredUiObject, ITimeDependentBehaviour
    {
        [SerializeField] private GameObject _root;
        [SerializeField] private Text _timerLabel;

        private Unit _unit;

        protected void Awake()
        {
            Game.Instance.TimedGameObjectsCollection.AddBehaviour(this);
        }

        protected void OnDestroy()
        {
            if (Game.Instance != null)
            {
                Game.Instance.TimedGameObjectsCollection.RemoveBehaviour(this);
            }
        }

        public void Init(Unit unit)
        {
            _unit = unit;
            UpdateGameTime();
        }

        public void UpdateGameTime()
        {
            bool cooling = _unit != null && !_unit.IsBreedingAvailable();
            // The collection keeps ticking a hidden icon, so it shows again on the next cooldown.
            (_root != null ? _root : gameObject).SetActive(cooling);
            if (!cooling || _timerLabel == null)
                return;
            var cooldown = _unit.PregnancyCooldown;
            int secondsLeft = cooldown.StartTime + cooldown.Duration - GameTime.ServerTime;
            _timerLabel.text = DateUtils.FormatSeconds(secondsLeft, 2);
        }

        public TimeDependentType GetTimeDependentType()
        {
            return TimeDependentType.LocationBehaviour;
        }

        public int GetTimeDependentId()
        {
            return 14;
        }
    }
}

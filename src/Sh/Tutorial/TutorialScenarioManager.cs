using System;
using UnityEngine;

namespace Sh
{
    /// <summary>
    /// Drives the scripted parts of the tutorial: in the tutorial battle it holds the battle at
    /// each scripted pause until the player taps on; on the location it plays the fire that
    /// clears the tutorial units away.
    /// </summary>
    public class TutorialScenarioManager : MonoBehaviour
    {
        public static TutorialScenarioManager Instance { get; private set; }

        public static bool HasInstance
        {
            get { return Instance != null; }
        }

        public event Action OnContinueBattleScenario;

        private bool _waitingBattleScenario;

        private void Awake()
        {
            Instance = this;
        }

        private void OnDestroy()
        {
            if (Instance == this)
            {
                Instance = null;
            }
        }

        public void WaitBattleScenario()
        {
            _waitingBattleScenario = true;
        }

        public void ContinueBattleScenario()
        {
            if (!_waitingBattleScenario)
            {
                return;
            }

            _waitingBattleScenario = false;
            if (OnContinueBattleScenario != null)
            {
                OnContinueBattleScenario();
            }
        }

        /// <summary>
        /// The fire is a visual only; the units are removed and the scenario goes on at once.
        /// </summary>
        public static void PlayBurnEffect(Action onDestroyUnits, Action onComplete)
        {
            if (onDestroyUnits != null)
            {
                onDestroyUnits();
            }

            if (onComplete != null)
            {
                onComplete();
            }
        }
    }
}

/*
 * Counts a tourney score down from the settings' maximum to the battle's final result, using time
 * since battle start. The score holds at the maximum during DescentDelay, then falls linearly over
 * DescentPeriod. It never goes below the final result. Init must run before Update.
 */
using System;
using Sh.Battle.DisplayController;
using Sh.ServerInteraction;
using Sh.UnityUI;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.LocationObjectsElements {
    public class BattleTourneyScoreUI : MonoBehaviour {
        [SerializeField]
        private Text _scoreValue;

        private int _finalResult;
        private IBattleTimer _battleTimer;
        private BattleInitialState.Types.BattleTourneySettings _settings;

        private int _lastValue = -1;

        public void Init(BattleInitialState.Types.BattleTourneySettings settings, int resultValue,
            IBattleTimer battleTimer) {
            _lastValue = -1;
            _battleTimer = battleTimer;
            _settings = settings;

            // The maximum is shown right away, before the first Update, because the score starts
            // there.
            _scoreValue.text = StringUtils.FormatInt(_settings.Scores.Max);

            // The final result is raised to at least Scores.Min; for example, a result of 100 with
            // a minimum of 200 gives 200.
            _finalResult = Math.Max(resultValue, settings.Scores.Min);
        }

        protected void Update() {
            // Once the final value is on screen, the timer is no longer read.
            if (_lastValue == _finalResult) {
                return;
            }

            var current = CalculateCurrentScore();
            if (current != _lastValue) {
                _lastValue = current;
                _scoreValue.text = StringUtils.FormatInt(_lastValue);
            }
        }
			
        private int CalculateCurrentScore() {
            float duration = _battleTimer.GetTimeFromStart();
            if (duration < _settings.DescentDelay) {
                return _settings.Scores.Max;
            }

            if (duration >= (_settings.DescentDelay + _settings.DescentPeriod)) {
                return _finalResult;
            }

            int dif = 0;
            // With a zero period the descent is instant: dif stays 0 until duration reaches the
            // delay, and then the branch above returns the final result.
            if (_settings.DescentPeriod > float.Epsilon) {
                // Example: if Delta() returns 800, with DescentDelay 5 and DescentPeriod 10 at
                // duration 10, dif = round(800*5/10) = 400, so Max 1000 shows 600.
                dif = MathUtils.RoundToInt(_settings.Scores.Delta() * (duration - _settings.DescentDelay) /
                                                                      _settings.DescentPeriod);
            }
            return Math.Max(_settings.Scores.Max - dif, _finalResult);
        }
    }
}

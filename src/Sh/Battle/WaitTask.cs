/*
 * Counts down a number of seconds by subtracting the frame deltas passed to Update.
 */
using UnityEngine;

namespace Sh.Battle {
    class WaitTask : IBattleTask {
        float _secondsLeft;

        public WaitTask(float seconds) {
            this._secondsLeft = seconds;
        }

        public void FixedUpdate(float dt) { }

        /// <summary>
        /// A zero or negative duration counts as complete at once, before any Update.
        /// </summary>
        public bool IsComplete() {
            return this._secondsLeft <= 0f;
        }

        public void OnEnter() { }

        public void OnExit() { }

        public void Update(float dt) {
            this._secondsLeft -= dt;
        }
    }
}

/*
 * Shows the localized battle-start message and then waits one second using an inner wait task.
 * This task reports complete once that wait has run out.
 */
using UnityEngine;

namespace Sh.Battle {
    class PrepareBattleTask : IBattleTask {
        WaitTask waitTask;

        public PrepareBattleTask() {
            this.waitTask = new WaitTask(1f);
        }

        public void FixedUpdate(float dt) { }

        public bool IsComplete() {
            return this.waitTask.IsComplete();
        }

        public void OnEnter() {
            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.PrepareBattle.Start"));
            this.waitTask.OnEnter();
        }

        public void OnExit() { }

        /// <summary>
        /// Update must be forwarded here, or the inner wait never counts down.
        /// </summary>
        public void Update(float dt) {
            this.waitTask.Update(dt);
        }
    }
} //namespace Sh.Battle

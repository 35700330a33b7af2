/*
 * Ends a battle on screen. On entry it hands control back to the tutorial view if there is one;
 * otherwise it shows the battle end screen, but only if that screen is registered.
 */
using UnityEngine;

namespace Sh.Battle {
    class DisplayEndBattleTask : IBattleTask {
        public DisplayEndBattleTask() { }

        public void OnEnter() {
            var ui = Main.Instance.GuiManager;
            var tutorialView = ui.GetTutorialView();
            if (tutorialView != null) {
                tutorialView.ReturnFromBattle();
            } else if (ui.HasScreen<Sh.UnityUI.Screens.BattleEndScreen>()) {
                var endScreen = ui.GetScreen<Sh.UnityUI.Screens.BattleEndScreen>();
                endScreen.ShowEndBattle();
            }
        }

        public void OnExit() { }

        public void Update(float dt) { }

        public void FixedUpdate(float dt) { }

        /// <summary>
        /// Always returns false, so this task never finishes on its own.
        /// </summary>
        public bool IsComplete() {
            return false;
        }
    }
}

/*
 * Shows the end-of-battle screen once on entry, after resetting Time.timeScale to 1, passing it
 * the result together with the controller's units and friendly side. The task reports complete
 * immediately and does no per-frame work.
 */
using Sh.UnityUI.Screens;
using Sh.Tutorial;
using Sh.ServerInteraction;
using UnityEngine;

namespace Sh.Battle
{
    internal class DisplayResultTask : IBattleTask
    {
        private readonly BattleResult _result;
        private BattleTaskController _controller;

        public DisplayResultTask(BattleResult result, BattleTaskController controller)
        {
            _result = result;
            _controller = controller;
        }
        
        public void FixedUpdate(float dt)
        {
        }

        public bool IsComplete()
        {
            return true;
        }

        public void OnEnter()
        {
            Time.timeScale = 1;
            var tutorialValidator = TutorialActionStartMainTutorialBattle.Instance;
            // The end screen is skipped while the main-tutorial battle instance exists.
            if (tutorialValidator == null)
            {
                var battleEndScreen = Main.Instance.GuiManager.ShowScreen<BattleEndScreen>();
                battleEndScreen.Init(_result, _controller.GetUnits(), _controller.GetFriendlySide());
            }
        }

        public void OnExit()
        {
        }

        public void Update(float dt)
        {
        }
    }
}

/*
 * Guides the player to a PvE travel point. On start it allows input only on the attack button and
 * starts watching location state changes. Completion comes from the session's PvE travel map for
 * the configured point. Any state change, or any input other than the attack button, marks the
 * action failed. Stop removes the state handler, hides the NPC and disables input.
 */
using System.Collections.Generic;

namespace Sh.Tutorial
{
    public class TutorialActionGoToPvE : BaseTutorialAction
    {
        private readonly Settings.TutorialGoToPve _data;
        /// <summary>
        /// Set by OnStateChanged or by a wrong input and never cleared, so one failure stays
        /// reported.
        /// </summary>
        private bool _isFailed;

        public TutorialActionGoToPvE(Settings.TutorialAction action)
        {
            _data = action.GetExtension<Settings.TutorialGoToPve>(Settings.TutorialGoToPve.Ext);
        }

        private string GetAttackButtonName()
        {
            return "AttackButton";
        }

        protected override void OnStart()
        {
            Game.Instance.Location.StateManager.OnStateChanged += OnStateChanged;

            AllowUiElements(new List<string>
            {
                GetAttackButtonName()
            });
        }

        protected override void OnStop()
        {
            Game.Instance.Location.StateManager.OnStateChanged -= OnStateChanged;

            if (_tutorialView != null)
                _tutorialView.HideNpcFromTutorialAction();

            DisableInput();
        }

        public override void OnInput(UnityEngine.GameObject ui)
        {
            if (ui == null || ui.name != GetAttackButtonName())
            {
                _isFailed = true;
            }
            else
            {
                _tutorialView.HideNpcFromTutorialAction();
            }
        }

        private void OnStateChanged(ILocationState currentState)
        {
            _isFailed = true;
        }

        public override bool IsComplete()
        {
            return Main.Instance.Session.TravelMap.PvE.IsTravelPointPassed(_data.TravelPointId);
        }

        public override bool IsFailed()
        {
            return _isFailed;
        }
    }
}

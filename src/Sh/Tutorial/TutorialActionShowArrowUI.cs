/*
 * Shows an arrow on a named UI element and completes when that element receives input. Location
 * state changes, dialogs being shown and wrong input mark the action failed. Later events
 * overwrite the failure flag, so the reported failure is whatever the latest event left behind.
 */
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Tutorial;
using Sh.Utils;
using UnityEngine;
using System.Linq;

namespace Sh.Tutorial
{
    public class TutorialActionShowArrowUI : BaseTutorialAction
    {
        private readonly TutorialShowArrowUI _arrow;

        private bool _uiWasClicked;
        private bool _isFailed;

        public TutorialActionShowArrowUI(TutorialAction action)
        {
            _arrow = action.GetExtension<TutorialShowArrowUI>(TutorialShowArrowUI.Ext);
        }

        protected override void OnStart()
        {
            Game.Instance.Location.StateManager.OnStateChanged += OnStateChanged;
            GetGuiManager().OnHideDialog += OnHideDialog;
            GetGuiManager().OnShowDialog += OnShowDialog;
            if (_arrow.HasOffset)
            {
                ShowArrowOnUiElement(_arrow.Ui, _arrow.Orientation, new Vector2(_arrow.Offset.X, _arrow.Offset.Y));
            }
            else
            {
                ShowArrowOnUiElement(_arrow.Ui, _arrow.Orientation);
            }
        }

        protected override void OnStop()
        {
            // The state handler is removed only while a game instance exists; the dialog handlers
            // are removed in either case.
            if (Game.Instance != null)
            {
                Game.Instance.Location.StateManager.OnStateChanged -= OnStateChanged;
            }
            GetGuiManager().OnHideDialog -= OnHideDialog;
            GetGuiManager().OnShowDialog -= OnShowDialog;
            if (_tutorialView != null)
            {
                _tutorialView.HideArrow();
                _tutorialView.HideNpcFromTutorialAction();
            }
            DisableInput();
        }

        private void OnShowDialog(BaseDialog dialog)
        {
            _isFailed = true;
        }

        private void OnHideDialog(BaseDialog dialog)
        {
            // Overwrites rather than sets: after a dialog opens and fails the action, hiding a
            // dialog whose FailArrowNavigation is false clears the failure again.
            _isFailed = dialog.FailArrowNavigation;
        }

        private void OnStateChanged(ILocationState currentState)
        {
            // A state whose TutorialStateId equals SkipFailOnStateChange is tolerated.
            if (currentState.TutorialStateId == _arrow.SkipFailOnStateChange)
            {
                return;
            }
            _isFailed = true;
        }

        public override void OnInput(GameObject ui)
        {
            // With CompleteOnAnyInput, any input completes the action without clearing an earlier
            // failure.
            if (_arrow.CompleteOnAnyInput)
            {
                _uiWasClicked = true;
                return;
            }
            // A matching click clears the failure and completes the action. A non-matching click
            // fails it only when no current action shows an NPC, while null input always fails it.
            if (ui != null && ui.name == _arrow.Ui)
            {
                _isFailed = false;
                _uiWasClicked = true;
            }
            else if (ScheduledTutorialEntity.GetCurrentActions().All(element => element.Type != TutorialAction.Types.Type.TUTORIAL_SHOW_NPC) || ui == null)
            {
                _isFailed = true;
            }
        }

        public override bool IsComplete()
        {
            return _uiWasClicked;
        }

        public override bool IsFailed()
        {
            return _isFailed;
        }
    }
}

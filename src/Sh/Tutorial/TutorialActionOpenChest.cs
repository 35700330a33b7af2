/*
 * Walks the player through opening a chest as a small state machine: storage button, chest item,
 * open-chest button, the open-chest dialog, then its continue button. GUI manager dialog events,
 * the open-chest request hook and two events raised by the open-chest dialog may change
 * _showArrowState, then call UpdateTutorialArrow. That method rebuilds the allowed input and the
 * arrow from the state. The action completes when the open-chest dialog is hidden, or at once if
 * the location had no chest when the action was built.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Tutorial;
using Sh.Utils.Log;

namespace Sh.Tutorial
{
    public class TutorialActionOpenChest : BaseTutorialAction
    {
        /// <summary>
        /// Starts at ShowArrowOnStorageButton, the enum's first member and so the field's default
        /// value.
        /// </summary>
        private ShowArrowState _showArrowState;
        private bool _wasClickOnContinueButton;
        /// <summary>
        /// Captured once in the constructor, so later changes to the storage's chests do not affect
        /// completion.
        /// </summary>
        private readonly bool _chestExists;
        private OpenChestDialog _openChestDialog;

        private enum ShowArrowState
        {
            ShowArrowOnStorageButton,
            ShowArrowOnChest,
            ShowArrowOnOpenChestButton,
            DontShowArrow,
            ShowArrowOnContinueButton
        }
        
        public TutorialActionOpenChest(TutorialAction action)
        {
            _chestExists = Game.Instance.Location.Storage.Chests.Any();
        }

        private string GetStorageButtonName()
        {
            return "ButtonStorage";
        }

        private string GetChestButtonName()
        {
            return "InventoryItem_Chest";
        }

        private string GetOpenChestButtonName()
        {
            return "OpenChestButton";
        }

        private string GetContinueButtonName()
        {
            return "ContinueButton";
        }

        private string GetSpeedUpButtonName()
        {
            return "OpenChestDialogContent";
        }
        
        /// <summary>
        /// Each call first denies all UI elements and then allows only those of the current state,
        /// so input rights never pile up across steps. It returns early once complete, which also
        /// covers the case with no chest.
        /// </summary>
        private void UpdateTutorialArrow()
        {
            if (IsComplete())
            {
                return;
            }

            TutorialViewInputFilter.DenyAllUiElements();
            switch (_showArrowState)
            {
                case ShowArrowState.ShowArrowOnStorageButton:
                    AllowUiElements(new List<string> {GetStorageButtonName()});
                    ShowArrowOnUiElement(GetStorageButtonName(), ArrowOrientation.DOWN);
                    break;
                case ShowArrowState.ShowArrowOnChest:
                    AllowUiElements(new List<string> {GetChestButtonName()});
                    ShowArrowOnUiElement(GetChestButtonName(), ArrowOrientation.DOWN);
                    break;
                case ShowArrowState.ShowArrowOnOpenChestButton:
                    AllowUiElements(new List<string> {GetOpenChestButtonName()});
                    ShowArrowOnUiElement(GetOpenChestButtonName(), ArrowOrientation.DOWN);
                    break;
                // While the open-chest dialog is busy, only its content area accepts input and no
                // arrow is shown.
                case ShowArrowState.DontShowArrow:
                    AllowUiElements(new List<string> {GetSpeedUpButtonName()});
                    _tutorialView.HideArrow();
                    break;
                case ShowArrowState.ShowArrowOnContinueButton:
                    AllowUiElements(new List<string> {GetSpeedUpButtonName(), GetContinueButtonName()});
                    ShowArrowOnUiElement(GetContinueButtonName(), ArrowOrientation.DOWN);
                    break;
                default:
                    Logger.Error("invalid state!");
                    break;
            }
        }

        private void OnShowDialog(BaseDialog dialog)
        {
            var openChestDialog = dialog as OpenChestDialog;
            // An open-chest dialog switches the state to DontShowArrow, which also makes the check
            // below skip the storage and info steps.
            if (openChestDialog != null)
            {
                _showArrowState = ShowArrowState.DontShowArrow;
                _openChestDialog = openChestDialog;
                _openChestDialog.OnContinueButtonEnabled += OnContinueButtonEnabled;
                _openChestDialog.OnSlotAdded += OnSlotAdded;
                _tutorialView.HideAll();
            }

            // Before the open-chest stage, opening storage moves the arrow to the chest, and
            // opening the chest info moves it to the open-chest button.
            if (_showArrowState != ShowArrowState.DontShowArrow)
            {
                if (dialog is StorageDialog)
                {
                    _showArrowState = ShowArrowState.ShowArrowOnChest;
                }
                else if (dialog is ChestContentInfoDialog)
                {
                    _showArrowState = ShowArrowState.ShowArrowOnOpenChestButton;
                }
            }

            _tutorialView.HideNpcFromTutorialAction();
            UpdateTutorialArrow();
        }
        
        private void OnHideDialog(BaseDialog dialog)
        {
            // Closing the open-chest dialog counts as pressing continue and completes the action.
            if (dialog is OpenChestDialog)
            {
                _wasClickOnContinueButton = true;
            }

            // Hiding a dialog steps back: closing chest info returns the arrow to the chest, and
            // closing storage returns it to the storage button.
            if (_showArrowState != ShowArrowState.DontShowArrow)
            {
                if (dialog is StorageDialog)
                {
                    _showArrowState = ShowArrowState.ShowArrowOnStorageButton;
                }
                else if (dialog is ChestContentInfoDialog)
                {
                    _showArrowState = ShowArrowState.ShowArrowOnChest;
                }
            }

            UpdateTutorialArrow();
        }

        /// <summary>
        /// Adding a slot keeps the dialog in the no-arrow state until the continue button is
        /// enabled.
        /// </summary>
        private void OnSlotAdded()
        {
            _showArrowState = ShowArrowState.DontShowArrow;
            UpdateTutorialArrow();
        }

        private void OnContinueButtonEnabled()
        {
            _showArrowState = ShowArrowState.ShowArrowOnContinueButton;
            UpdateTutorialArrow();
        }
        
        protected override void OnStart()
        {
            GetGuiManager().OnShowDialog += OnShowDialog;
            GetGuiManager().OnHideDialog += OnHideDialog;
            
            UpdateTutorialArrow();
        }

        protected override void OnStop()
        {
            GetGuiManager().OnShowDialog -= OnShowDialog;
            GetGuiManager().OnHideDialog -= OnHideDialog;

            // Set only after an OpenChestDialog was shown during this action.
            if (_openChestDialog != null)
            {
                _openChestDialog.Hide();
            }

            DisableInput();
        }

        public override void OnPrepareTutorialDependedGameRequest(GameRequest request)
        {
            // Any other request type leaves the state unchanged.
            if (request.GetRequestType() == BaseRequest.Types.Type.OPEN_CHEST)
            {
                // Important. Set ShowArrowState to DontShowArrow to allow user input!
                _showArrowState = ShowArrowState.DontShowArrow;

                UpdateTutorialArrow();
            }
        }

        public override bool IsComplete()
        {
            // For example, with no chest at construction this is true before any input, and
            // UpdateTutorialArrow then does nothing.
            return !_chestExists || _wasClickOnContinueButton;
        }
    }
}

/*
 * Tracks open dialogs in the order they were shown, with the last entry treated as the topmost,
 * and keeps the dimming background, the underlying screen and the tutorial view in step with that
 * list. ShowDialog creates a dialog, wraps it in a pooled holder, appends it and re-lays out the
 * stack. RemoveDialog drops the dialog, destroys its object, re-lays out and raises OnHideDialog.
 * Init must come first, because these paths use the injected background, screen manager, tutorial
 * manager and pool. The input handlers send back presses and outside clicks to the topmost usable
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.UI;
using Sh.UnityUI.Dialogs;
using Sh.Utils;
using Sh.UnityUI.Screens;
using UnityEngine;
using Object = UnityEngine.Object;
using Log = Sh.Utils.Log;

namespace Sh.UnityUI.GuiSystem {
    public class DialogsManager {
        public event Action<BaseDialog> OnShowDialog;
        public event Action<BaseDialog> OnHideDialog;
        private readonly List<BaseDialog> _activeDialogs = new List<BaseDialog>();
        private Dialogs.DialogBackground _dialogBackground;
        private SimpleDialog _exitDialog;
        private TooltipsManager _tooltipsManager;
        private TutorialGuiManager _tutorialGuiManager;
        private ScreenManager _screenManager;
        private GuiHoldersPool _guiHoldersPool;
        private BlurredBackgroundDisplay _blurredBackgroundDisplay;
        
        public void Init(Dialogs.DialogBackground dialogBackground, TooltipsManager tooltipsManager, TutorialGuiManager tutorialGuiManager, ScreenManager screenManager, GuiHoldersPool guiHoldersPool, BlurredBackgroundDisplay blurredBackgroundDisplay) {
            _tooltipsManager = tooltipsManager;
            _tutorialGuiManager = tutorialGuiManager;
            _screenManager = screenManager;
            _dialogBackground = dialogBackground;
            _dialogBackground.SetActive(false);
            _dialogBackground.SetColor(DialogBackgroundType.Default.GetColor());
            _guiHoldersPool = guiHoldersPool;
            _blurredBackgroundDisplay = blurredBackgroundDisplay;
        }

        public void CloseAndUnloadAll() {
            // This clears the list and hides the background directly instead of going through
            // RemoveDialog, so no relayout, screen restore or OnHideDialog happens here.
            foreach (var dialog in _activeDialogs.ToArray()) {
                dialog.MarkDestroyOnReload();
                Object.Destroy(dialog.gameObject);
            }

            _activeDialogs.Clear();
            _dialogBackground.SetActive(false);
        }

        public void CloseActiveDialogs() {
            GuiLogger.Instance.CloseActiveDialogsBegin();
            // Iterating a snapshot means any change Hide makes to _activeDialogs cannot break the
            // enumeration.
            foreach (var dialog in _activeDialogs.ToArray()) {
                // Modal dialogs and dialogs already hiding are skipped; every other dialog gets
                // Hide(true).
                if (dialog.IsModal() || dialog.IsHideNow) {
                    continue;
                }
                dialog.Hide(true);
            }
        }

        public bool AllDialogsAreNotAllowedInTutor() {
            // On an empty list All returns true.
            return _activeDialogs.All(element => !element.AllowedInTutor);
        }

        public bool TryPerformActionOnActiveDialog<T>(Action<T> action) where T : class {
            // LastOrDefault picks the most recently shown dialog of type T. A null action still
            // counts as success.
            T dialog = _activeDialogs.LastOrDefault((element) => element is T) as T;
            if (dialog == null) {
                return false;
            }
            action?.Invoke(dialog);
            return true;
        }

        public bool HasActiveDialogs() {
            int count = _activeDialogs.Count;
            // Only a single remaining entry is checked for IsHideNow. One dialog that is hiding
            // gives false; two dialogs give true even if both are hiding.
            return count > 1 || (count == 1 && !_activeDialogs[0].IsHideNow);
        }

        public bool HasModalDialogs() {
            return _activeDialogs.Any(dialog => dialog.IsModal());
        }

        public bool HasActiveDialog<T>() where T : BaseDialog {
            return _activeDialogs.Any((element) => element is T);
        }

        public bool HasStopsTutorDialogs() {
            return _activeDialogs.Any(element => element.StopsTutor);
        }

        public bool HandleBackButton() {
            // Walks from the top down. The first dialog that is not animating consumes the press
            // and returns true, even when its back handling is forbidden. Example: with [A, B] and
            // B animating, A gets HandleBack. The result is false only when the list is empty or
            // every dialog is animating.
            for (int i = _activeDialogs.Count - 1; i >= 0; i--) {
                if (!_activeDialogs[i].AnimInProgress()) {
                    if (!_activeDialogs[i].IsHandleBackForbidden())
                        _activeDialogs[i].HandleBack();
                    return true;
                }
            }

            return false;
        }

        public bool HasExitGameDialog() {
            return _exitDialog != null;
        }

        public void HandleBackAsExitGame() {
            // The first press opens an exit confirmation whose confirm calls Main.CloseGame. Later
            // presses forward back to that confirmation once its animation has finished.
            if (_exitDialog == null) {
                _exitDialog = GuiFactory.ShowQuestion(
                    Localization.Get("LID.Warning"), 
                    Localization.Get("LID.Window.ExitGame.Text"), 
                    Localization.Get("LID.Window.Button.Ok"),
                    Localization.Get("LID.Window.Button.Cancel"), 
                    Main.CloseGame);
            }
            else if (!_exitDialog.AnimInProgress()) {
                _exitDialog.HandleBack();
            }
        }

        private void UpdateDialogBackgroundAndLastDialog() {
            if (_activeDialogs.Count == 0) {
                _dialogBackground.SetActive(false);
                _screenManager.SetActiveScreenVisibility(true);
                _tutorialGuiManager.UpdateTutorialView();
                return;
            }

            // Walking from the top, each dialog stays active until one above it asks to hide the
            // previous GUI; every dialog below that one is deactivated. Example: in [A, B, C]
            // where only B hides previous GUI, C and B stay active, A is deactivated and the
            // screen is hidden.
            bool shouldBackgroundHidePreviousGui = false;

            for (int i = _activeDialogs.Count - 1; i >= 0; i--) {
                _activeDialogs[i].gameObject.SetActive(!shouldBackgroundHidePreviousGui);
                shouldBackgroundHidePreviousGui |= _activeDialogs[i].ShouldHidePreviousGui();
            }

            BaseDialog lastDialog = _activeDialogs[_activeDialogs.Count - 1];
            DialogBackgroundType lastDialogShadowBackgroundType = lastDialog.GetShadowBackgroundType();

            // The background is shown unless the top dialog both hides the previous GUI and uses
            // the Transparent type.
            _dialogBackground.SetActive(!lastDialog.ShouldHidePreviousGui() || lastDialogShadowBackgroundType != DialogBackgroundType.Transparent);
            _dialogBackground.SetColor(lastDialogShadowBackgroundType.GetColor());

            // The background is moved to the end first and the top dialog's holder after it, so
            // the overlay sits directly beneath the topmost dialog.
            _dialogBackground.transform.SetAsLastSibling();
            lastDialog.transform.parent.SetAsLastSibling();

            _screenManager.SetActiveScreenVisibility(!shouldBackgroundHidePreviousGui);
            _tutorialGuiManager.UpdateTutorialView();
        }

        public void OnPointerDown() {
            if (_activeDialogs.Count == 0) {
                return;
            }

            BaseDialog dialog = _activeDialogs[_activeDialogs.Count - 1];
            // An outside click closes only the topmost dialog, and only when it is non-modal and
            // opts in.
            if (!dialog.IsModal() && dialog.ShouldBeClosedByClickOutside()) {
                dialog.Hide(false);
            }
        }
        
        public T ShowDialog<T>() where T : BaseDialog {
            return ShowDialog(typeof(T), null) as T;
        }
        public BaseDialog ShowDialog(Type dialogType, Action<BaseDialog> afterCreate) {
            GuiLogger.Instance.ShowDialog(dialogType);

            BaseDialog dialog = Main.Instance.GuiFactory.CreateGui<BaseDialog>(dialogType);
            // The holder is attached before BaseInit, so the dialog is already inside its
            // safe-area rect when it initializes.
            dialog.gameObject.AddComponent<DialogParentPoolControllerComponent>().Init(_guiHoldersPool, dialog.transform, dialog.ShouldHaveHorizontalScreenSafeFields(), dialog.ShouldHaveVerticalScreenSafeFields());

            dialog.BaseInit(this);
            _tooltipsManager.HideCurrentTooltip();

            // Relayout runs before afterCreate, so the callback sees the dialog already topmost
            // and the background already updated.
            _activeDialogs.Add(dialog);
            UpdateDialogBackgroundAndLastDialog();
            if(dialog.ShouldHideBlurredBackgroundImmediately()) {
                _blurredBackgroundDisplay.HideImmediately();
            }
            afterCreate?.Invoke(dialog);

            if (OnShowDialog != null) {
                // A subscriber's exception is reported and swallowed, so the caller still gets the
                // dialog. OnHideDialog in RemoveDialog is not wrapped this way.
                try {
                    OnShowDialog.Invoke(dialog);
                } catch (Exception ex) {
                    ErrorHandler.SilentReportException("Error on GuiManager.OnShowDialog callback", ex);
                }
            }
            
            return dialog;
        }

        public void RemoveDialog(BaseDialog dialog) {
            if (dialog == null) {
                Log.Logger.Error("DialogsManager.HideDialog dialog is null");
                return;
            }

            GuiLogger.Instance.DestroyDialog(dialog);

            // A dialog that is not tracked is still destroyed and still triggers the relayout and
            // OnHideDialog.
            if (_activeDialogs.Contains(dialog)) {
                _activeDialogs.Remove(dialog);
            }

            Object.Destroy(dialog.gameObject);

            UpdateDialogBackgroundAndLastDialog();

            if (OnHideDialog != null) {
                OnHideDialog(dialog);
            }
        }
    }
}

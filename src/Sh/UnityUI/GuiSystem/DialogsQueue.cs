/*
 * Holds dialogs requested for later display and shows them one at a time. A dialog is shown only
 * when no dialog is open, the main screen is current and no notification is showing. Each request
 * is a type plus an optional callback; a type already queued or already open is ignored. Init
 * hooks game-init, screen changes, dialog hides and session notification hides, and each of these
 * re-checks the queue. A check that passes starts a coroutine, which checks again one frame later
 * and then shows the entry with the lowest priority number. That also stops any running tutorial.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Scripts.UnityUI.Dialogs;
using Scripts.UnityUI.Dialogs.RateMe;
using Sh.Tutorial;
using Sh.UI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Screens;

namespace Sh.UnityUI.GuiSystem {
    public class DialogsQueue : IDialogsQueue {
        private DialogsManager _manager;

        /// <summary>
        /// The lowest number is shown first, and unlisted types use the BaseDialog value of 50.
        /// Example: a queued RateMeDialog (20) appears before EnterCharacterNameDialog (35).
        /// </summary>
        private readonly Dictionary<Type, int> _queuedDialogsPriority = new Dictionary<Type, int> {
            {typeof(OfferMoveAccountDialog),        30},
            {typeof(AccountsDialogSelect),          30},
            {typeof(EnterCharacterNameDialog),      35},
            {typeof(NewDefencesDialog),             55},
            {typeof(RateMeDialog),                  20},
            {typeof(BaseDialog),                    50}
        };

        private readonly List<KeyValuePair<Type, Action<BaseDialog>>> _queuedDialogs = new List<KeyValuePair<Type, Action<BaseDialog>>>();

        public void Init(DialogsManager manager) {
            _manager = manager;
            Main.Instance.SceneController.OnGameInitComplete += UpdateDialogQueue;
            Main.Instance.ScreenManager.ActiveScreenChanged += UpdateDialogQueue;
            Main.Instance.GuiManager.OnHideDialog += dialog => UpdateDialogQueue();
            // No session exists yet when the GUI wakes: each new session's notifications are
            // followed as it is created.
            Main.Instance.SessionCreated += session => session.NotificationMessages.OnHideNotification += UpdateDialogQueue;
        }

        public void Clear() {
            _queuedDialogs.Clear();
            // Only the current session's notification hook is removed; the other hooks from Init
            // stay in place, and later sessions still subscribe through SessionCreated.
            if (Main.Instance.Session != null)
            {
                Main.Instance.Session.NotificationMessages.OnHideNotification -= UpdateDialogQueue;
            }
        }

        public void ShowQueuedDialog<T>(Action<BaseDialog> onShow = null) where T : BaseDialog {
            if (_queuedDialogs.All(x => x.Key != typeof(T)) && !_manager.HasActiveDialog<T>()) {
                GuiLogger.Instance.AddDialogToQueue(typeof(T));
                _queuedDialogs.Add(new KeyValuePair<Type, Action<BaseDialog>>(typeof(T), onShow));
                UpdateDialogQueue();
            }
        }

        public bool HasQueuedDialog<T>() where T : BaseDialog {
            return _queuedDialogs.Any(pair => pair.Key == typeof(T));
        }

        public bool HasQueuedDialogs() {
            return _queuedDialogs.Count > 0;
        }

        public void RemoveDialogFromQueued<T>() where T : BaseDialog {
            GuiLogger.Instance.RemoveDialogFromQueued(typeof(T));
            _queuedDialogs.RemoveAll(pair => pair.Key == typeof(T));
        }

        private KeyValuePair<Type, Action<BaseDialog>> GetUpdateDialogQueueCandidate() {
            Func<KeyValuePair<Type, Action<BaseDialog>>, int> getPriority = (kvp) => _queuedDialogsPriority.ContainsKey(kvp.Key) ? _queuedDialogsPriority[kvp.Key] : _queuedDialogsPriority[typeof(BaseDialog)];
            // The strict comparison makes a tie go to the later-queued entry. Aggregate throws on
            // an empty list, but it is only reached after the skip check has confirmed the list is
            // non-empty.
            return _queuedDialogs.Aggregate((lhs, rhs) => getPriority(lhs) < getPriority(rhs) ? lhs : rhs);
        }

        private bool SkipUpdateDialogQueueNeeded() {
            // If any of these conditions holds, showing is postponed until one of the hooked
            // events fires again.
            return !_queuedDialogs.Any() || _manager.HasActiveDialogs() || !Main.Instance.ScreenManager.IsCurrentScreen<MainScreen>() || Main.Instance.Session.NotificationMessages.IsShowingNow();
        }

        private void UpdateDialogQueue() {
            if (SkipUpdateDialogQueueNeeded()) return;
            Main.Instance.StartCoroutine(UpdateDialogQueueRoutined());
        }

        private IEnumerator UpdateDialogQueueRoutined() {
            // The conditions are checked again after the one-frame wait, because state may change
            // in that frame.
            yield return null;
            if (SkipUpdateDialogQueueNeeded()) yield break;
            
            var data = GetUpdateDialogQueueCandidate();
            // KeyValuePair equality compares both type and callback, and types are unique in the
            // list, so exactly this entry is removed.
            _queuedDialogs.Remove(data);

            GuiLogger.Instance.ShowDialogFromQueue(data.Key);
            _manager.ShowDialog(data.Key, dialog => {
                data.Value?.Invoke(dialog);
                if (Main.Instance.Session.Tutorial.IsUnderAnyTutorial()) {
                    Main.Instance.Session.Tutorial.TryStopTutorial(StopTutorialReason.VeryImportantDialog);
                }
            });
        }
    }
}

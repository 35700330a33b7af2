/*
 * Shows, refreshes and hides the tournament notification banner. The text and auto-hide flag come
 * from the current state's UI helper as a PanelState, read again on each manager state change,
 * each active-screen change, and RefreshIfDisplayed. The panel is created lazily under the main
 * canvas and destroyed when the text is empty or the context calls for hiding; auto-hide hides it
 * after five real-time seconds. A click is routed by context, and the path that reloads the
 * player's own location sets _isLeadingHome and replays the click once that location has loaded.
 */
using System.Collections;
using JetBrains.Annotations;
using Sh.Tourney.States;
using Sh.UI;
using Sh.UnityUI.Dialogs.Tourney;
using Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen;
using Sh.UnityUI.Dialogs.Tourney.NotificationPanel;
using Sh.UnityUI.GuiSystem;
using UnityEngine;

namespace Sh.Tourney
{
    public class TourneyNotificationPanelController
    {
        /// <summary>
        /// A null or empty Text means no panel should exist.
        /// </summary>
        public struct PanelState
        {
            public readonly string Text;
            public readonly bool UseAutoHide;

            public PanelState(string text, bool useAutoHide)
            {
                Text = text;
                UseAutoHide = useAutoHide;
            }

            /// <summary>
            /// Hidden has no text, so a Refresh that reads it disposes the panel.
            /// </summary>
            public static readonly PanelState Hidden = new PanelState(null, false);
        }

        /// <summary>
        /// Measured with WaitForSecondsRealtime, so time scaling does not stretch it.
        /// </summary>
        private const float DefaultAutoHideSeconds = 5f;
        private TourneyNotificationPanel _panel;
        /// <summary>
        /// The running auto-hide enumerator, or null; it is kept so it can be stopped before a
        /// restart or a dispose.
        /// </summary>
        private IEnumerator _autoHideCoroutine;
        private TourneyManager _manager;
        /// <summary>
        /// True while a reload toward the player's own location is pending; it blocks a second
        /// reload and marks a subscription that Dispose must remove.
        /// </summary>
        private bool _isLeadingHome;
        private PanelState _currentState;

        public TourneyNotificationPanelController([NotNull] TourneyManager manager)
        {
            _manager = manager;
            // Screen changes trigger a full refresh; this is unsubscribed in Dispose.
            Main.Instance.ScreenManager.ActiveScreenChanged += OnActiveScreenChanged;
            _currentState = PanelState.Hidden;
        }

        public void TourneyStateChanged()
        {
            RefreshAndDisplay();
        }

        private static bool ShouldHidePanel()
        {
            // Hidden while the active/finished dialog is open or a tourney battle is running;
            // otherwise shown only on a location, in battle or in a crusade.
            if (Main.Instance.GuiManager.HasDialog<TourneyActiveOrFinishedDialog>())
            {
                return true;
            }
            if (TourneyStateUiHelper.IsInTourneyBattleNow())
            {
                return true;
            }
            return !(Game.LocationExists()
                     || Main.Instance.BattleState.IsInBattle()
                     || Game.IsInCrusade());
        }

        public void RefreshAndDisplay()
        {
            Refresh(showPanelAgain: true);
        }

        public void RefreshIfDisplayed()
        {
            // Updates the text, or disposes the panel, without re-showing it or restarting
            // auto-hide; it does nothing when there is no panel or the panel is fully hidden.
            if (_panel != null && !_panel.IsFullyHidden())
            {
                Refresh(showPanelAgain: false);
            }
        }

        private void OnActiveScreenChanged()
        {
            RefreshAndDisplay();
        }

        private void Refresh(bool showPanelAgain)
        {
            _currentState = _manager.GetState().GetUiHelper().GetNotificationPanelState();
            if (string.IsNullOrEmpty(_currentState.Text) || ShouldHidePanel())
            {
                // Disposing also stops auto-hide, so a hidden panel leaves no timer running.
                DisposePanel(immediately: false);
                return;
            }
            if (showPanelAgain)
            {
                // Show creates the panel if needed, so the text set next has a target; without
                // showPanelAgain and with no panel, RefreshPanelContent does nothing.
                Show();
            }
            RefreshPanelContent(_currentState.Text);
            // Auto-hide restarts only on a full display; e.g. for a state with UseAutoHide, each
            // RefreshAndDisplay hides the panel five seconds later.
            if (showPanelAgain && _currentState.UseAutoHide)
            {
                StartAutohideCoroutine();
            }
        }

        private void RefreshPanelContent(string text)
        {
            if (_panel == null)
            {
                return;
            }
            _panel.SetText(text);
        }

        private void Show()
        {
            // Cancels any earlier timer so it cannot hide the freshly shown panel.
            StopAutoHideCoroutine();
            GetOrCreatePanel().Show();
        }

        private void StartAutohideCoroutine()
        {
            // Stopping first keeps at most one auto-hide coroutine alive.
            StopAutoHideCoroutine();
            _autoHideCoroutine = AutoHideCoroutine(secondsToHide: DefaultAutoHideSeconds);
            Main.Instance.StartCoroutine(_autoHideCoroutine);
        }

        private TourneyNotificationPanel GetOrCreatePanel()
        {
            if (_panel == null)
            {
                _panel = Main.Instance.GuiFactory.CreateGuiInParent<TourneyNotificationPanel>(UIUtils.MainCanvas.transform);
                // Unsubscribed in DisposePanel before the panel is destroyed.
                _panel.Clicked += OnPanelClicked;
            }
            return _panel;
        }

        private void OnPanelClicked()
        {
            // Clicks are ignored while a tourney dialog or any modal dialog is open.
            if (IsDialogOpened() || Main.Instance.GuiManager.HasModalDialogs())
            {
                return;
            }
            if (Main.Instance.BattleState.IsInBattle())
            {
                OnClickedInBattle();
            }
            else if (Game.LocationExists())
            {
                OnClickedOnLocation();
            }
            else
            {
                ShowReturnToLocationMessage();
            }
        }

        private static bool IsDialogOpened()
        {
            return Main.Instance.GuiManager.HasDialog<TourneyDialog>()
                   || Main.Instance.GuiManager.HasDialog<TourneyActiveOrFinishedDialog>();
        }

        private void OnClickedOnLocation()
        {
            // If the location state refuses to close for a window, the player gets the return
            // message instead.
            if (!Game.Instance.Location.StateManager.GetState().TryForceExitOnShowWindow())
            {
                ShowReturnToLocationMessage();
                return;
            }

            // Opens in place on the player's own normal location, or anywhere the state allows;
            // otherwise the own location is reloaded first.
            bool canBeOpenedInCurrentLocation = Game.IsOurNormalLocation()
                                                || _manager.GetState().GetUiHelper().CanBeOpenedOnOtherLocation();
            if (canBeOpenedInCurrentLocation)
            {
                _manager.TryOpenUi();
            }
            else
            {
                ReloadAndOpenDialog();
            }
        }

        private void OnClickedInBattle()
        {
            // Only replays lead home; a live battle shows the return message.
            if (Main.Instance.BattleState.IsReplay())
            {
                ReloadAndOpenDialog();
            }
            else
            {
                ShowReturnToLocationMessage();
            }
        }

        private void ReloadAndOpenDialog()
        {
            // Repeated clicks during a reload would stack reloads and subscriptions.
            if (_isLeadingHome)
            {
                return;
            }

            _isLeadingHome = true;
            AfterLocationLoadedCommands.Instance.AfterOurLocationLoaded += OnOurLocationLoaded;
            Main.Instance.SceneController.Reload(ReloadReason.TourneyPanelClicked);
        }

        private void OnOurLocationLoaded()
        {
            // One-shot handler: it unsubscribes and clears the flag before replaying the click,
            // which now runs on the player's own location.
            AfterLocationLoadedCommands.Instance.AfterOurLocationLoaded -= OnOurLocationLoaded;
            _isLeadingHome = false;
            OnPanelClicked();
        }

        private static void ShowReturnToLocationMessage()
        {
            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Tourney.Panel.ReturnToLocation"));
        }

        public void Dispose()
        {
            // Guards against a teardown in which the main instance or its GUI manager is already
            // gone.
            if (Main.Instance != null
                && Main.Instance.GuiManager != null)
            {
                Main.Instance.ScreenManager.ActiveScreenChanged -= OnActiveScreenChanged;
            }
            DisposePanel(immediately: true);
            // Removes a pending reload subscription so its handler cannot run after disposal.
            if (_isLeadingHome)
            {
                AfterLocationLoadedCommands.Instance.AfterOurLocationLoaded -= OnOurLocationLoaded;
                _isLeadingHome = false;
            }
            _manager = null;
        }

        private void DisposePanel(bool immediately)
        {
            StopAutoHideCoroutine();
            if (_panel != null)
            {
                _panel.Clicked -= OnPanelClicked;
                _panel.Destroy(immediately);
                _panel = null;
            }
        }

        private IEnumerator AutoHideCoroutine(float secondsToHide)
        {
            yield return new WaitForSecondsRealtime(secondsToHide);
            if (_panel != null)
            {
                _panel.Hide();
            }
            // Cleared so that StopAutoHideCoroutine does not try to stop a finished coroutine.
            _autoHideCoroutine = null;
        }

        private void StopAutoHideCoroutine()
        {
            if (_autoHideCoroutine != null)
            {
                Main.Instance.StopCoroutine(_autoHideCoroutine);
                _autoHideCoroutine = null;
            }
        }
    }
}

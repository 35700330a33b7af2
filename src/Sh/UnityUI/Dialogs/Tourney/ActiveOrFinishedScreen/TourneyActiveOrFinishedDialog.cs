/*
 * Hosts the tourney screen for both the running and the finished tourney, handing the content to a
 * swappable controller. On Awake it attaches the chat and subscribes to the tourney manager's
 * state changes and the participant block's row count. It then asks the current state's UI helper
 * to display itself in this dialog, and SetActive and SetFinished install the matching controller.
 * On each state change the dialog either refreshes the same way or, if the new state cannot be
 * shown here, hides itself and asks the manager to open the right UI. Through ITourneyDialogUi it
 * gives controllers its panels and the bottom-button switches.
 */
using Sh.Location;
using Sh.Tourney;
using Sh.Tourney.States;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen.Controllers;
using Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen.Ui;
using Sh.UnityUI.GuiSystem;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen
{
    public class TourneyActiveOrFinishedDialog : BaseDialog, ITourneyDialogUi
    {
        [SerializeField] 
        private TourneyDialogParticipantsBlock _participants;

        [SerializeField] 
        private TourneyDialogBattlesPanel _battles;

        [SerializeField] 
        private GameObject _goHomeButton;

        [SerializeField] 
        private GameObject _getRewardsButton;

        [SerializeField]
        private GameObject _endTournamentButton;

        [SerializeField] 
        private TourneyDialogStatePanel _statePanel;

        [SerializeField] 
        private TourneyDialogBackground _background;

        [SerializeField] 
        private TourneyDialogBattlesProgressBar _battlesProgressBar;

        [SerializeField]
        private RectTransform _tooltipPlaceholder;

        /// <summary>
        /// Only one controller is live at a time; it is replaced only through SetController and
        /// released in ClearController.
        /// </summary>
        private ITourneyDialogController _controller;

        protected void Awake()
        {
            Main.Instance.GuiManager.Chat.AddChatTo(transform);
            
            TourneyManager.StateChanged += OnStateChanged;
            _participants.RowsChanged += OnParticipantsRowsChanged;

            FullRefresh();
        }

        private void OnParticipantsRowsChanged(int rows)
        {
            _background.SetParticipantRowsCount(rows);
        }

        protected void OnDestroy()
        {
            // With no Main instance left, neither the unsubscribe nor the controller's OnExit
            // runs.
            if (Main.Instance != null)
            {
                TourneyManager.StateChanged -= OnStateChanged;
                ClearController();
            }
        }

        private void ClearController()
        {
            if (_controller != null)
            {
                _controller.OnExit();
                _controller = null;
            }
        }

        private void OnStateChanged()
        {
            if (!TourneyManager.GetState().GetUiHelper().CanDisplayInActiveDialog())
            {
                Hide();
                TourneyManager.TryOpenUi();
            }
            else
            {
                FullRefresh();
            }
            
        }

        private void FullRefresh()
        {
            TourneyManager.GetState().GetUiHelper().DisplayInActiveDialog(this);
        }

        public void SetActive(TourneyStateActive state)
        {
            SetController(new TourneyDialogActiveController(state));
        }

        public void SetFinished(TourneyStateFinished state)
        {
            SetController(new TourneyDialogFinishedController(state));
        }

        private void SetController(ITourneyDialogController value)
        {
            // The old controller exits before the new one enters, so any event handlers or
            // coroutine it started are released before the new controller subscribes.
            ClearController();
            _controller = value;
            _controller.OnEnter(this);
        }

        /// <summary>
        /// Resolved through Main's current session on every access rather than cached.
        /// </summary>
        private static TourneyManager TourneyManager => Main.Instance.Session.TourneyManager;

        public void OnGetRewardClick()
        {
            _controller.OnRewardsClick();
        }

        public void OnCloseClick()
        {
            Hide();
        }

        public void ShowGoHomeButton()
        {
            _goHomeButton.SetActive(true);
            _getRewardsButton.SetActive(false);
            _endTournamentButton.SetActive(false);
        }

        /// <summary>
        /// withReward picks which of the rewards and end-tournament buttons is shown; the go-home
        /// button is hidden either way.
        /// </summary>
        public void ShowGetRewardsButton(bool desaturated, bool withReward)
        {
            if (withReward)
            {
                _goHomeButton.SetActive(false);
                _getRewardsButton.SetActive(true);
                _endTournamentButton.SetActive(false);
                Desaturation.SetEnabled(_getRewardsButton, desaturated);
            }
            else
            {
                _goHomeButton.SetActive(false);
                _getRewardsButton.SetActive(false);
                _endTournamentButton.SetActive(true);
                Desaturation.SetEnabled(_getRewardsButton, desaturated);
            }
        }

        public TourneyDialogParticipantsBlock GetParticipants()
        {
            return _participants;
        }

        public ITourneyDialogStatePanel GetStatePanel()
        {
            return _statePanel;
        }

        public TourneyDialogBattlesPanel GetBattlesPanel()
        {
            return _battles;
        }

        public TourneyDialogBattlesProgressBar GetBattlesProgressBar()
        {
            return _battlesProgressBar;
        }

        /// <summary>
        /// Hiding the dialog also hides the chat attached in Awake.
        /// </summary>
        public override void Hide(bool immediate = false)
        {
            base.Hide(immediate);
			Main.Instance.GuiManager.Chat.HideChat();
        }

        public override bool ShouldCloseChat()
        {
            return true;
        }

        /// <summary>
        /// The tooltip is anchored at the placeholder's world position inside the nearest parent
        /// GuiBase.
        /// </summary>
        public void OnScaleClicked()
        {
            Main.Instance.GuiManager.ShowTooltip<TextWithIconTooltip>(GetComponentInParent<GuiBase>(), _tooltipPlaceholder.transform.position).Init(Localization.Get("LID.Tournament.Tooltip"));
        }
    }
}

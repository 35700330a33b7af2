/*
 * Drives the tourney dialog while a tourney is running. OnEnter stores the UI, does a full
 * refresh, subscribes to the state's phase and new-battle events, and starts a coroutine on Main
 * that polls the countdown. OnExit closes any open battle dialog, unsubscribes and stops the
 * coroutine, so every OnEnter needs a matching OnExit. Participant clicks open a battle info
 * dialog backed by an Active provider, and only one such dialog is tracked at a time.
 */
using System.Collections;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen.Ui;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using Sh.Tourney.States;
using Sh.Tourney;

namespace Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen.Controllers
{
    public class TourneyDialogActiveController : ITourneyDialogController
    {
        private readonly TourneyStateActive _state;
        private ITourneyDialogUi _ui;
        private IEnumerator _refreshStatePanelCoroutine;

        private TourneyBattleInfoDialog _battleInfoDialog;

        public TourneyDialogActiveController(TourneyStateActive state)
        {
            _state = state;
        }

        public void OnEnter(ITourneyDialogUi ui)
        {
            _ui = ui;
            FullRefresh();

            _state.PhaseChanged += OnPhaseChanged;
            _state.NewBattles += OnNewBattles;
            _refreshStatePanelCoroutine = RefreshStatePanelCoroutine();
            Main.Instance.StartCoroutine(_refreshStatePanelCoroutine);
        }

        private void OnPhaseChanged()
        {
            FullRefresh();
            CloseBattleInfoDialog();
        }

        private void OnNewBattles()
        {
            RefreshBattles();
            RefreshParticipants();
        }

        private IEnumerator RefreshStatePanelCoroutine()
        {
            // Starts at -1 so the first poll redraws the countdown. After that the panel is
            // redrawn only when the whole-second value changes, although polling runs every 0.05 s
            // of real time, unaffected by time scale.
            var previousSeconds = -1;
            // Loops until OnExit clears the field; OnExit also stops the coroutine explicitly.
            while (_refreshStatePanelCoroutine != null)
            {
                var nowSeconds = _state.GetTimeToPhaseEnd();
                if (nowSeconds != previousSeconds)
                {
                    RefreshLeftSeconds();
                    previousSeconds = nowSeconds;
                }

                yield return new WaitForSecondsRealtime(0.05f);
            }
        }

        private void FullRefresh()
        {
            _ui.ShowGoHomeButton();

            _ui.GetStatePanel().SetActiveState(
                _state.GetInfo().GetLastPhaseNumber(),
                DataHelper.Tourney.PhasesCount,
                _state.PlayerHadAttackedThisPhase());

            RefreshBattles();
            RefreshParticipants();
            RefreshLeftSeconds();
            _ui.GetBattlesProgressBar().Init(
                _state.GetRewardSettings(),
                _state.GetInfo().GetPlayerBattlesCount());
        }

        private void RefreshParticipants()
        {
            _ui.GetParticipants().Init(_state.GetInfo(), false, OnParticipantClick);
        }

        private void RefreshLeftSeconds()
        {
            // The countdown blinks only while the player can still attack this phase and at most
            // 30 seconds remain. With no attack yet and the phase running, 30 seconds blinks and
            // 31 does not.
            var blinking = !_state.PlayerHadAttackedThisPhase() &&
                !_state.PhaseFinished() &&
                _state.GetTimeToPhaseEnd() <= 30;

            _ui.GetStatePanel().SetSecondsToPhaseEnd(
                _state.GetTimeToPhaseEnd(),
                blinking);

        }

        private void OnParticipantClick(TourneyParticipantInfo participant)
        {
            if (participant.IsMe())
            {
                return;
            }

            // Any earlier dialog is hidden first, so _battleInfoDialog refers only to the dialog
            // this controller opened last.
            CloseBattleInfoDialog();
            _battleInfoDialog = Main.Instance.GuiManager.ShowDialog<TourneyBattleInfoDialog>();

            var provider = new TourneyBattleInfoDialogDataProvider.Active(
                _state,
                participant,
                _ui);

            _battleInfoDialog.Init(provider, _ui.GetStatePanel());
        }

        private void CloseBattleInfoDialog()
        {
            if (_battleInfoDialog != null)
            {
                _battleInfoDialog.Hide();
            }
            _battleInfoDialog = null;
        }

        private void RefreshBattles()
        {
            _ui.GetBattlesPanel().SetBattles(_state.GetInfo().GetUnsortedBattles());
        }

        public void OnExit()
        {
            CloseBattleInfoDialog();
            _state.PhaseChanged -= OnPhaseChanged;
            _state.NewBattles -= OnNewBattles;

            if (_refreshStatePanelCoroutine != null)
            {
                Main.Instance.StopCoroutine(_refreshStatePanelCoroutine);
                _refreshStatePanelCoroutine = null;
            }
        }

        /// <summary>
        /// The active state shows the go-home button instead of the rewards button, so reaching
        /// this is logged as an error and does nothing else.
        /// </summary>
        public void OnRewardsClick()
        {
            Sh.Utils.Log.Logger.Error("TourneyActiveOrFinishedDialogActiveController.OnRewardsClick should not be called");
        }
    }
}

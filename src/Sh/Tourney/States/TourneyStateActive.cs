/*
 * Models a running tourney phase. It loads full or incremental tourney info from server state,
 * derives the local phase end time, and polls the server for state. Polling runs every 5 seconds
 * during the phase and every 2 seconds once the phase time has run out. A nested calculator
 * estimates half the request round trip and shifts the phase end time earlier by that amount.
 * PhaseChanged and NewBattles fire when a load changes the phase or battle counts. Attack
 * validates the player's move and starts the battle scene.
 */
using System;
using System.Linq;
using Sh.Data;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Utils;
using UnityEngine;

namespace Sh.Tourney.States {
    public class TourneyStateActive : AbstractTourneyStateWithUiHelper {
        public event Action NewBattles;
        public event Action PhaseChanged;

        private const int RefreshStateInterval = 5;
        private const int RefreshStateIntervalFast = 2;
        private readonly TourneyInfo _tourneyInfo = new TourneyInfo();
        /// <summary>
        /// This counter is replaced whenever polling switches between the normal and the fast
        /// interval.
        /// </summary>
        private TimeIntervalCounter _sendCommandCounter = new TimeIntervalCounter(RefreshStateInterval);
        private int _phaseEndTime;
        /// <summary>
        /// Records whether the fast interval is in use, so each switch happens once per crossing of
        /// the phase end time.
        /// </summary>
        private bool _switchedToFastRefresh;
        /// <summary>
        /// Allows only one state request to be in flight at a time. It is cleared by the response
        /// or error callback.
        /// </summary>
        private bool _refreshRequestSent;
        private bool _playerHadAttackedThisPhase;
        /// <summary>
        /// Supplies a non-positive number of seconds that is added to the phase end time to make up
        /// for network delay.
        /// </summary>
        private TimeCorrectionCalculator _correctionCalculator = new TimeCorrectionCalculator();
        private TourneyParticipationDetails _participationDetais;

        public override bool CanBeLoadedFrom(TourneyState data) {
            return data.Type == TourneyStateType.TOURNEY_STATE_ACTIVE;
        }

        public override void LoadFromServer(TourneyState data) {
            var details = data.GetExtension(Sh.ServerInteraction.TourneyStateActive.Ext);
            // Counts are taken before loading so that the change events can compare them with the
            // new values.
            int oldPhasesCount = _tourneyInfo.PhasesCount;
            int oldBattlesCount = _tourneyInfo.BattlesCount;

            _participationDetais = details.ParticipationDetails;

            if (details.HasFullInfo) {
                // A participant without a victory score is only logged, and the info is still
                // loaded.
                if (!details.FullInfo.ParticipantsNullOrEmpty && details.FullInfo.ParticipantsList.Any(participant => !participant.HasScoreForVictory)) {
                    Utils.Log.Logger.Error("TourneyStateActive.LoadFromServer no score for victory in participant");
                }
                _tourneyInfo.Load(details.FullInfo);
            } else if (details.HasInfoChange) {
                _tourneyInfo.Merge(details.InfoChange);
            }

            // Recomputed on every load from the battles of the latest phase, so a new phase with
            // no battles by this player allows attacking again.
            _playerHadAttackedThisPhase = _tourneyInfo.GetBattlesInLastPhase().Any(info => info.AttackerId == Game.Id);

            _correctionCalculator.ResponseGot();
            // For example, a server time of 1000, 60 seconds remaining and a correction of -1 give
            // a local phase end of 1059.
            _phaseEndTime = GameTime.ServerTime + details.PhaseRemainTime + _correctionCalculator.GetCorrection();

            if (PhaseChanged != null && oldPhasesCount != _tourneyInfo.PhasesCount) {
                PhaseChanged();
            }
            if (NewBattles != null && oldBattlesCount != _tourneyInfo.BattlesCount) {
                NewBattles();
            }
        }

        public override void UpdateGameTime() {
            // When the phase time runs out, polling switches to the 2-second interval and forces
            // an early check so that the next phase is picked up quickly.
            if (GameTime.ServerTime >= _phaseEndTime && !_switchedToFastRefresh) {
                _switchedToFastRefresh = true;
                _sendCommandCounter = new TimeIntervalCounter(RefreshStateIntervalFast);
                _sendCommandCounter.ForceNextCheck();
            } else if (GameTime.ServerTime < _phaseEndTime && _switchedToFastRefresh) {
                _switchedToFastRefresh = false;
                _sendCommandCounter = new TimeIntervalCounter(RefreshStateInterval);
            }
            if (!_refreshRequestSent && _sendCommandCounter.Check()) {
                _refreshRequestSent = true;
                _correctionCalculator.RequestSent();
                TourneyCommands.RequestState(_tourneyInfo.GetTourneyVersion(), OnStateResponseOrError,
                    OnStateResponseOrError);
                // The counter is reset after sending, so the next interval counts from this
                // request.
                _sendCommandCounter.Reset();
            }
        }

        /// <summary>
        /// Shared by the response and the error. ResponseGot here does nothing if LoadFromServer
        /// has already consumed the send timestamp.
        /// </summary>
        private void OnStateResponseOrError(object something) {
            _correctionCalculator.ResponseGot();
            _refreshRequestSent = false;
        }

        protected override void OnExitInner() {
        }

        protected override void OnEnterInner() {
        }

        public TourneyInfo GetInfo() {
            return _tourneyInfo;
        }

        public bool PlayerHadAttackedThisPhase() {
            return _playerHadAttackedThisPhase;
        }

        /// <summary>
        /// The guards run in order: already attacked this phase, already attacked this participant,
        /// phase time over, then attacking oneself. Each guard logs an error and returns without
        /// starting a battle.
        /// </summary>
        public void Attack(int participantId) {
            if (PlayerHadAttackedThisPhase()) {
                Utils.Log.Logger.Error("TourneyStateActive.Attack player already attacked this phase");
                return;
            }
            if (_tourneyInfo.PlayerHadAttackedParticipant(participantId)) {
                Utils.Log.Logger.Error("TourneyStateActive.Attack player already attacked concrete participant");
                return;
            }
            if (PhaseFinished()) {
                Utils.Log.Logger.Error("TourneyStateActive.Attack timed out");
                return;
            }
            if (participantId == Game.Id) {
                Utils.Log.Logger.Error("TourneyStateActive.Attack cannot attack self");
                return;
            }
            Main.Instance.SceneController.StartGoToBattle(LoadingTasksFactory.CreateGoToTourneyBattleTask(
                participantId,
                GetCurrentPhaseNumber()
            ));
            Manager.NotificationPanelController.RefreshIfDisplayed();
        }

        private int GetCurrentPhaseNumber() {
            return _tourneyInfo.GetLastPhaseNumber();
        }

        /// <summary>
        /// Clamped at zero, so callers never see a negative countdown once the phase end has
        /// passed.
        /// </summary>
        public int GetTimeToPhaseEnd() {
            return Mathf.Max(0, _phaseEndTime - GameTime.ServerTime);
        }

        /// <summary>
        /// The phase count from the info is compared with the configured number of phases.
        /// </summary>
        public bool IsLastPhase() {
            return GetInfo().PhasesCount >= DataHelper.Tourney.PhasesCount;
        }

        public bool PhaseFinished() {
            return GetTimeToPhaseEnd() <= 0;
        }

        protected override TourneyStateUiHelper CreateUiHelper() {
            return new TourneyStateActiveUiHelper(this);
        }

        public TourneyRewardsByParticipate GetRewardSettings() {
            return DataHelper.Tourney.GetRewardsSettings(_participationDetais.ThroneRoomGrade, _participationDetais.ParticipationType);
        }

        /// <summary>
        /// Turns the time between RequestSent and ResponseGot into a correction of minus half the
        /// round trip, in whole seconds. The stored value moves down at once but moves up only by 3
        /// seconds or more, so small jitter does not push the end time later.
        /// </summary>
        private class TimeCorrectionCalculator {
            private const int SetNewPositiveThreshold = 3;
            private int _correction;
            private long? _sendMilliseconds;

            public int GetCorrection() {
                return _correction;
            }

            public void RequestSent() {
                _sendMilliseconds = GameTime.MillisecondsFromStart;
            }

            public void ResponseGot() {
                if (!_sendMilliseconds.HasValue) {
                    return;
                }
                var delta = GameTime.MillisecondsFromStart - _sendMilliseconds.Value;
                // Integer division truncates, so a delta of 4500 ms gives 4500/2000 = 2, and the
                // correction is -2.
                var correctInSeconds = -(int) (delta/(2*1000));
                // Starting from -2, a new value of 0 differs by 2, which is below the threshold,
                // so -2 is kept. A new value of -3 replaces it at once.
                if (correctInSeconds < _correction || correctInSeconds - _correction >= SetNewPositiveThreshold) {
                    _correction = correctInSeconds;
                }
                _sendMilliseconds = null;
            }
        }
    }
}

/*
 * Represents a finished tourney whose results the player must confirm. The info and participation
 * details are loaded once from server state. ConfirmFinish sends a single finish request. After
 * its response or error, a 0.5-second counter makes UpdateGameTime keep requesting server state
 * whenever the counter's check passes. Reward settings come from the throne room grade and the
 * participation type.
 */
using System;
using Sh.Data;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Utils;

namespace Sh.Tourney.States {
    public class TourneyStateFinished : AbstractTourneyStateWithUiHelper {
        public event Action FinishRequestStateChanged;

        private readonly TourneyInfo _tourneyInfo = new TourneyInfo();
        private TourneyParticipationDetails _participationDetais;
        private bool _requestSent;
        private TimeIntervalCounter _resendCounter;

        public override bool CanBeLoadedFrom(TourneyState data) {
            return data.Type == TourneyStateType.TOURNEY_STATE_FINISHED;
        }

        public override void LoadFromServer(TourneyState data) {
            var finished = data.GetExtension(Sh.ServerInteraction.TourneyStateFinished.Ext);
            _tourneyInfo.Load(finished.Info);
            _participationDetais = finished.ParticipationDetails;
        }

        public override void UpdateGameTime() {
            // The resend counter exists only after the finish callback has run, so no state
            // polling happens before the finish request returns.
            if (_requestSent && _resendCounter != null && _resendCounter.Check()) {
                TourneyCommands.RequestState();
            }
        }

        protected override void OnExitInner() {
        }

        protected override void OnEnterInner() {
        }

        public TourneyInfo GetInfo() {
            return _tourneyInfo;
        }

        /// <summary>
        /// Sends only once, because _requestSent is not cleared in this class.
        /// IsWaitingForFinishResponse therefore stays true for the rest of this object's life.
        /// </summary>
        public void ConfirmFinish() {
            if (_requestSent) {
                return;
            }
            _requestSent = true;
            TourneyCommands.FinishTourney(OnAnyErrorOrResponse, OnAnyErrorOrResponse);
            if (FinishRequestStateChanged != null) {
                FinishRequestStateChanged();
            }
        }

        /// <summary>
        /// Used for both the response and the error, so either outcome starts the state polling.
        /// </summary>
        private void OnAnyErrorOrResponse(object smth) {
            _resendCounter = new TimeIntervalCounter(0.5f);
        }

        public bool IsWaitingForFinishResponse() {
            return _requestSent;
        }

        protected override TourneyStateUiHelper CreateUiHelper() {
            return new TourneyStateFinishedUiHelper(this);
        }

        public TourneyRewardsByParticipate GetRewardSettings() {
            return DataHelper.Tourney.GetRewardsSettings(_participationDetais.ThroneRoomGrade, _participationDetais.ParticipationType);
        }
    }
}

/*
 * Represents having no tourney running, from which the player can start one. TryStartTourney
 * checks several conditions, deducts the start price from local resources, and sends a single
 * start request. RequestStateChanged fires when the request is sent and again when its response or
 * error arrives. Entering the state clears stored tourney chat messages if the UI helper reports
 * chat as unavailable.
 */
using System;
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;

namespace Sh.Tourney.States {
    public class TourneyStateNoTourney : AbstractTourneyStateWithUiHelper {
        public event Action RequestStateChanged;

        private bool _startRequestSent;

        public override bool CanBeLoadedFrom(TourneyState data) {
            return data.Type == TourneyStateType.TOURNEY_STATE_NO_TOURNEY;
        }

        public override void LoadFromServer(TourneyState data) {
        }

        public override void UpdateGameTime() {
        }

        protected override void OnExitInner() {
        }

        /// <summary>
        /// GetUiHelper creates the helper here if needed, since OnEnterInner runs before the base
        /// class calls the helper's OnEnter.
        /// </summary>
        protected override void OnEnterInner() {
            if (!GetUiHelper().ChatAvailable()) {
                Main.Instance.Session.Chat.Tourney.GetMessages().Clear();
            }
        }

        public bool NextTourneyIsFree() {
            return Manager.Common.NextTourneyIsFree();
        }

        public void TryStartTourney(TourneyParticipationType participationType, IList<int> units) {
            if (_startRequestSent) {
                Utils.Log.Logger.Warning("TourneyStateNoTourney.TryStartTourney request already sent");
                return;
            }
            // When the next tourney is free, any participation type other than FREE is rejected.
            if (NextTourneyIsFree() && participationType != TourneyParticipationType.FREE) {
                Utils.Log.Logger.Error("TourneyStateNoTourney.TryStartTourney try starting not for free");
                return;
            }
            if (!Game.LocationExists()) {
                Utils.Log.Logger.Error("TourneyStateNoTourney.TryStartTourney no location");
                return;
            }
            var resourcesToSpend = GetStartTourneyPrice(participationType);
            if (!Game.Instance.Location.OurResources.HasEnoughResources(resourcesToSpend)) {
                Utils.Log.Logger.Error("TourneyStateNoTourney.TryStartTourney not enough resources");
                return;
            }
            // The price is subtracted locally by adding its inverse before the request is sent.
            Game.Instance.Location.OurResources.DeltaResources(resourcesToSpend.Invert());
            _startRequestSent = true;
            TourneyCommands.TryStartTourney(participationType, units, OnResponseOrError, OnResponseOrError);
            if (RequestStateChanged != null) {
                RequestStateChanged();
            }
        }

        /// <summary>
        /// The response and the error both clear the flag, so another start can be attempted
        /// afterwards.
        /// </summary>
        private void OnResponseOrError(object responseOrError) {
            _startRequestSent = false;
            if (RequestStateChanged != null) {
                RequestStateChanged();
            }
        }

        public ResourcesCollection GetStartTourneyPrice(TourneyParticipationType participationType) {
            return Manager.Common.GetStartTourneyPrice(participationType);
        }

        public bool IsWaitingForResponse() {
            return _startRequestSent;
        }

        protected override TourneyStateUiHelper CreateUiHelper() {
            return new TourneyStateNoTourneyUiHelper(this);
        }
    }
}

/*
 * Sends co-op requests to the game server and applies co-op updates to the session's Coop object.
 * Most senders go through WrapAndSendRequest. Its handler resends the request on a STATUS reply
 * and drops an ERROR reply. Any other reply has the expected protobuf extension extracted and
 * passed to the caller's typed callback. The remaining senders attach no callback. Requests that
 * change the battle map carry a history version next to the point or unit ids. The Process methods
 * read an extension from an incoming BaseResponse and hand it to Main.Instance.Session.Coop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;

using Sh.ServerInteraction;
using Sh.Utils;
using Log = Sh.Utils.Log;

namespace Sh.ServerInteraction {
   public static class CoopCommands {
        #region Get Coop State

        public static void SendGetCoopState() {
            var request = new EmptyGameRequest(BaseRequest.Types.Type.GET_COOP_STATE);
            ServerConnector.Instance.Send(request);
        }

        #endregion

        #region Finish Coop

        public static void SendFinishCoop() {
            ServerConnector.Instance.Send(new EmptyGameRequest(BaseRequest.Types.Type.FINISH_COOP));
        }

        #endregion

        #region Active Coop details

        /// <summary>
        /// A null point becomes a null point id, so this form asks for details without naming a
        /// point. fromVersion is sent unchanged.
        /// </summary>
        public static void SendGeActiveCoopDetails(
            int fromVersion,
            [CanBeNull] Sh.Coop.BattleMap.Points.ICoopPoint point,
            Action<ActiveCoopDetailsResponse> onResponse) {
            var request = new ExtendedGameRequest<GetActiveCoopDetailsRequest>(
                BaseRequest.Types.Type.GET_ACTIVE_COOP_DETAILS,
                GetActiveCoopDetailsRequest.Cmd,
                new GetActiveCoopDetailsRequest(fromVersion, point == null ? (int?)null : point.GetId()));

            WrapAndSendRequest(request, ActiveCoopDetailsResponse.Cmd, onResponse);
        }

        #endregion

        #region Get Random player

        /// <summary>
        /// Each Unit is reduced to its Id and the ids are put into a list before the request is
        /// built. This method gives the caller no callback.
        /// </summary>
        public static void SendStartRandomCoop(CoopParticipationType participateType, IEnumerable<Sh.Units.Unit> units) {
            var coopRequest = new CoopRequestDetails(
                participateType,
                units.Select(e => e.Id).ToList());

            var request = new ExtendedGameRequest<CoopFindRandomPlayerRequest>(
                BaseRequest.Types.Type.FIND_COOP_RANDOM_PLAYER,
                CoopFindRandomPlayerRequest.Cmd,
                new CoopFindRandomPlayerRequest(coopRequest));

            ServerConnector.Instance.Send(request);
        }

        /// <summary>
        /// Sends no payload; the reply is unpacked by WrapAndSendRequest as a
        /// CoopInviteOperationResponse.
        /// </summary>
        public static void SendCancelActiveInvite(Action<CoopInviteOperationResponse> onResult) {
            var request = new EmptyGameRequest(BaseRequest.Types.Type.CANCEL_COOP_INVITE);
            WrapAndSendRequest(request, CoopInviteOperationResponse.Cmd, onResult);
        }

        #endregion

        #region CoopState

        public static void ProcessCoopState(BaseResponse response) {
            SetCoopState(response);
        }

        private static void SetCoopState(BaseResponse response) {
            var data = response.GetExtension(CoopStateResponse.Cmd);
            // The extension is read before this check, but nothing is stored in the session when
            // the player is outside their normal location.
            if (Game.IsNotOurNormalLocation()) {
                // Не надо ничего распаковывать, потому что текущем эфире нет инфы
                return;
            }

            // Stays null when the state has no ether modifier, and that null is what
            // SetEtherModifierData then receives.
            EtherModifierData modifierData = null;
            if (data.HasEtherModifier) {
                modifierData = new EtherModifierData(data.EtherModifier.Quantity, data.EtherModifier.PercentMultiplier);
            }

            // The modifier data is stored before the server state in this method.
            Main.Instance.Session.Coop.SetEtherModifierData(modifierData);
            Main.Instance.Session.Coop.SetServerState(data.State);
        }

        #endregion

        #region SelectPoint

        /// <summary>
        /// Reuses GetActiveCoopDetailsRequest under COOP_SELECT_POINT, so the payload is the
        /// version plus the point id. Unlike SendGeActiveCoopDetails, point must not be null here,
        /// because GetId is called on it directly.
        /// </summary>
        public static void SendSelectPoint(Sh.Coop.BattleMap.Points.ICoopPoint point, int historyVersion, Action<ActiveCoopDetailsResponse> onResponse) {
            var request = new ExtendedGameRequest<GetActiveCoopDetailsRequest>(
                               BaseRequest.Types.Type.COOP_SELECT_POINT,
                               GetActiveCoopDetailsRequest.Cmd,
                               new GetActiveCoopDetailsRequest(historyVersion, point.GetId()));

            WrapAndSendRequest(request, ActiveCoopDetailsResponse.Cmd, onResponse);
        }

        #endregion

        #region SetReadyPoint

        public static void SendSetReadyPoint(Sh.Coop.BattleMap.Points.ICoopPoint point,
                int historyVersion,
                bool ready,
                Action<ActiveCoopDetailsResponse> onResponse) {
            // CoopPointReadyRequest takes the point id, then the ready flag, then the version,
            // which is not the order of this method's own parameters.
            var request = new ExtendedGameRequest<CoopPointReadyRequest>(
                BaseRequest.Types.Type.COOP_POINT_READY,
                CoopPointReadyRequest.Cmd,
                new CoopPointReadyRequest(point.GetId(), ready, historyVersion));

            WrapAndSendRequest(request, ActiveCoopDetailsResponse.Cmd, onResponse);
        }

        #endregion

        #region GetBattlePointDetails

        /// <summary>
        /// This request and the two that follow send only the point id, with no history version,
        /// and differ only in request type and expected response extension.
        /// </summary>
        public static void SendGetBattlePointDetails(int pointId, Action<CoopBattlePointDetailsResponse> onResponse) {
            var request = new ExtendedGameRequest<CoopPointRequest>(
                               BaseRequest.Types.Type.GET_COOP_BATTLE_POINT_DETAILS,
                               CoopPointRequest.Cmd,
                               new CoopPointRequest(pointId));

            WrapAndSendRequest(request, CoopBattlePointDetailsResponse.Cmd, onResponse);
        }

        #endregion

        #region GetBattleResult

        public static void SendGetCoopBattleResult(int pointId, Action<CoopBattleResultResponse> onResponse) {
            var request = new ExtendedGameRequest<CoopPointRequest>(
                               BaseRequest.Types.Type.GET_COOP_BATTLE_RESULT,
                               CoopPointRequest.Cmd,
                               new CoopPointRequest(pointId));

            WrapAndSendRequest(request, CoopBattleResultResponse.Cmd, onResponse);
        }

        #endregion

        #region GetModifiersFromPoint

        public static void SendGetBattleModifiers(int pointId, Action<CoopPointModifiersResponse> onResponse) {
            var request = new ExtendedGameRequest<CoopPointRequest>(
                BaseRequest.Types.Type.GET_MODIFIERS_FROM_POINT,
                CoopPointRequest.Cmd,
                new CoopPointRequest(pointId));

            WrapAndSendRequest(request, CoopPointModifiersResponse.Cmd, onResponse);
        }

        #endregion

        /// <summary>
        /// unitIds is copied into a list when the request is built, so later changes to the source
        /// sequence do not reach the request.
        /// </summary>
        public static void SendSetBattlePointUnits(
            int pointId,
            IEnumerable<int> unitIds,
            int historyVersion,
            Action<ActiveCoopDetailsResponse> onResponse) {
            var request = new ExtendedGameRequest<CoopBattlePointSetUnitsRequest>(
                BaseRequest.Types.Type.COOP_BATTLE_POINT_SET_UNITS,
                CoopBattlePointSetUnitsRequest.Cmd,
                new CoopBattlePointSetUnitsRequest(pointId, historyVersion, unitIds.ToList()));

            WrapAndSendRequest(request, ActiveCoopDetailsResponse.Cmd, onResponse);
        }

        public static void SendChooseModifierAtPoint(Sh.Coop.BattleMap.Points.ICoopChooseModifierPoint point,
                Sh.Coop.BattleMap.Points.ICoopBattleModifier modifier,
                int historyVersion,
                Action<ActiveCoopDetailsResponse> onResponse) {
            // The point and the chosen modifier are both sent by id, with the history version
            // last.
            var request = new ExtendedGameRequest<ChooseModifierAtPointRequest>(
                                   BaseRequest.Types.Type.CHOOSE_MODIFIER_AT_POINT,
                                   ChooseModifierAtPointRequest.Cmd,
                                   new ChooseModifierAtPointRequest(point.GetId(), modifier.GetId(), historyVersion));

            WrapAndSendRequest(request, ActiveCoopDetailsResponse.Cmd, onResponse);
        }

        public static void SendCompletePoint(Sh.Coop.BattleMap.Points.ICoopPoint point,
                int version,
                Action<ActiveCoopDetailsResponse> onResponse) {
            // This is a further use of GetActiveCoopDetailsRequest, here under
            // COMPLETE_COOP_POINT, where version is the map history version.
            var request = new ExtendedGameRequest<GetActiveCoopDetailsRequest>(
                BaseRequest.Types.Type.COMPLETE_COOP_POINT,
                GetActiveCoopDetailsRequest.Cmd,
                new GetActiveCoopDetailsRequest(version, point.GetId()));

            WrapAndSendRequest(request, ActiveCoopDetailsResponse.Cmd, onResponse);
        }

        #region Invitations

        public static void ProcessInvitationsFromFriends(BaseResponse response) {
            var data = response.GetExtension(CoopInvitationsFromFriendsResponse.Cmd);
            // Passes the full list of invitations from friends to the session's Coop.
            Main.Instance.Session.Coop.SetInvitesFromFriends(data.InvitationsFromFriendsList);
        }

        /// <summary>
        /// The invite is stamped with the current GameTime.ServerTime, and the reply is unpacked as
        /// a CoopInviteResultResponse.
        /// </summary>
        public static void InviteFriend(int friendId, string message, Action<CoopInviteResultResponse> onResult) {
            var request = new ExtendedGameRequest<AddFriendCoopInviteRequest>(
                BaseRequest.Types.Type.ADD_FRIEND_COOP_INVITE,
                AddFriendCoopInviteRequest.Cmd,
                new AddFriendCoopInviteRequest(new FriendInvite(GameTime.ServerTime, friendId, message)));
            WrapAndSendRequest(request, CoopInviteResultResponse.Cmd, onResult);
        }

        /// <summary>
        /// One request carries both the co-op setup (participation type and unit ids) and the
        /// friend invite stamped with server time.
        /// </summary>
        public static void InviteFriendWithInitialize(CoopParticipationType type, IList<int> unitIds, int friendId, string message, Action<CoopInviteResultResponse> onResult) {
            var request = new ExtendedGameRequest<StartFriendsCoopInviteRequest>(
                BaseRequest.Types.Type.START_FRIENDS_COOP_INVITE,
                StartFriendsCoopInviteRequest.Cmd,
                new StartFriendsCoopInviteRequest(
                    new CoopRequestDetails(type, unitIds),
                    new FriendInvite(GameTime.ServerTime, friendId, message)));

            WrapAndSendRequest(request, CoopInviteResultResponse.Cmd, onResult);
        }

        public static void ProcessInviteChanges(BaseResponse data) {
            var changes = data.GetExtension(CoopFriendInviteChangeResponse.Cmd);
            Main.Instance.Session.Coop.InviteToFriendsChanged(changes.InviteToFriend);
        }

        public static void ProcessInvitationsChanges(BaseResponse data) {
            var changes = data.GetExtension(CoopFriendsInvitationChangeResponse.Cmd);
            Main.Instance.Session.Coop.SetInvitesFromFriendsChanges(changes);
        }

        /// <summary>
        /// The invite is identified by the initiator id together with the invite's start time. It
        /// is sent with no callback.
        /// </summary>
        public static void RefuseFriendInvite(int initiatorId, int startTime) {
            var request = new ExtendedGameRequest<RefuseCoopInviteFriendRequest>(
                BaseRequest.Types.Type.REFUSE_COOP_INVITE_FRIEND,
                RefuseCoopInviteFriendRequest.Cmd,
                new RefuseCoopInviteFriendRequest(initiatorId, startTime));

            ServerConnector.Instance.Send(request);
        }

        /// <summary>
        /// Identifies the invite by the same initiator id and start time pair as
        /// RefuseFriendInvite, and also sends the accepting player's co-op details.
        /// </summary>
        public static void AcceptFriendInvite(int initiatorId, int startTime, CoopRequestDetails details, Action<CoopInviteOperationResponse> onResult) {
            var request = new ExtendedGameRequest<AcceptCoopInviteRequest>(
                        BaseRequest.Types.Type.ACCEPT_COOP_INVITE_FRIEND,
                        AcceptCoopInviteRequest.Cmd,
                        new AcceptCoopInviteRequest(details, initiatorId, startTime));

            WrapAndSendRequest(request, CoopInviteOperationResponse.Cmd, onResult);
        }

        /// <summary>
        /// unitId and priceId are sent as given, and no callback is attached.
        /// </summary>
        public static void SendResurrectUnit(int unitId, int priceId) {
            var request = new ExtendedGameRequest<CoopResurrectUnitRequest>(
                BaseRequest.Types.Type.RESURRECT_COOP_UNIT,
                CoopResurrectUnitRequest.Cmd,
                new CoopResurrectUnitRequest(unitId, priceId));

            ServerConnector.Instance.Send(request);
        }
        #endregion

        #region Utils

        /// <summary>
        /// The lambda captures request so that WrapResponse can send the same object again. HTTP
        /// failures go to OnHttpError, which only logs and never calls onResponse.
        /// </summary>
        private static void WrapAndSendRequest<TExtensionType>(GameRequest request,
            GeneratedExtensionLite<BaseResponse, TExtensionType> extensionType,
            Action<TExtensionType> onResponse) where TExtensionType : IMessageLite {
            request.SetAnyResponseCompleteDelegate(
                ((response) => {
                    WrapResponse(extensionType, response, onResponse, request);
                }), OnHttpError);
            ServerConnector.Instance.Send(request);
        }

        /// <summary>
        /// Example: a STATUS reply to a COOP_SELECT_POINT request sends that same request again,
        /// and onResponse is not called for that reply. An ERROR reply ends here silently. A reply
        /// holding an ActiveCoopDetailsResponse extension goes to onResponse.
        /// </summary>
        private static void WrapResponse<TExtensionType>(GeneratedExtensionLite<BaseResponse, TExtensionType> extensionType, BaseResponse response, Action<TExtensionType> onResponse, GameRequest originalRequest) where TExtensionType : IMessageLite {
            if (response.Type == BaseResponse.Types.Type.STATUS) {
                // Each STATUS reply triggers another send of the original request object.
                ServerConnector.Instance.Send(originalRequest);
                return;
            }

            // onResponse is not called for an ERROR reply.
            if (response.Type == BaseResponse.Types.Type.ERROR) {
                return;
            }

            var data = response.GetExtension(extensionType);
            // onResponse runs only when the expected extension is present.
            if (data != null) {
                onResponse(data);
                return;
            }

            // Reached only when the reply is neither STATUS nor ERROR and lacks the expected
            // extension. The mismatch is logged with the requested type and the received type,
            // then raised as a critical co-op error.
            Log.Logger.ErrorFormat("CoopCommands: expected: {0}, actual: {1}", originalRequest.GetRequestData().Type, response.Type);
            ErrorHandler.CriticalError(ErrorType.CoopError, "response: " + response.Type);
        }

        /// <summary>
        /// Serves as the failure handler for every request sent through WrapAndSendRequest.
        /// </summary>
        private static void OnHttpError(string error) {
            Log.Logger.Warning("CoopCommands.OnHttpError: " + error);
        }

        public static void ProcessCoopInvitationsToFriends(BaseResponse data) {
            // The whole list of invitations to friends from the response is passed to the
            // session's Coop.
            var changes = data.GetExtension(CoopInvitationsToFriends.Cmd);
            Main.Instance.Session.Coop.SetInvitesToFriends(changes.InvitesToFriendsList);
        }

        #endregion
    }
}

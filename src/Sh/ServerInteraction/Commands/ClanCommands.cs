/*
 * Handles clan traffic with the server in both directions. The Process methods take a typed
 * extension out of a BaseResponse and pass it to the ClanManager of the current Main session, so a
 * session must exist when they run. Most Send and Request methods build an ExtendedGameRequest,
 * which pairs a request type with a payload, or an EmptyGameRequest that carries only a type. They
 * then go through WrapAndSendRequest, which attaches the caller's ClanOperationResult callback and
 * the shared error handlers before ServerConnector sends it. Chat senders build a ChatMsgBody and
 * send it through SendClanChatMessage without callbacks. The duel calls use any-response handlers
 * that switch on the response type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Sh.Chat;
using Sh.Clans;
using Sh.Settings;
using Sh.Units;
using Sh.Utils.Log;

namespace Sh.ServerInteraction.Commands
{
    public static class ClanCommands
    {
        #region Clan operations

        /// <summary>
        /// Every Process method follows the same pattern: read one extension with its Cmd key, then
        /// forward it to the ClanManager method that matches it.
        /// </summary>
        public static void ProcessOperationResult(BaseResponse baseResponse)
        {
            var operationResult = baseResponse.GetExtension(ClanOperationResult.Cmd);
            Main.Instance.Session.ClanManager.ProcessOperationResultResponse(operationResult);
        }

        public static void ProcessPlayerClan(BaseResponse baseResponse)
        {
            var playerClan = baseResponse.GetExtension(PlayerClanResponse.Cmd);
            Main.Instance.Session.ClanManager.ProcessPlayerClanResponse(playerClan);
        }

        public static void ProcessFullClanInfo(BaseResponse baseResponse)
        {
            var clanInfo = baseResponse.GetExtension(FullClanInfoResponse.Cmd);
            Main.Instance.Session.ClanManager.ProcessFullClanInfoResponse(clanInfo);
        }

        public static void ProcessSearchResult(BaseResponse baseResponse)
        {
            var searchRes = baseResponse.GetExtension(SearchForClansResponse.Cmd);
            Main.Instance.Session.ClanManager.ProcessSearchResult(searchRes);
        }

        public static void ProcessClanEvents(BaseResponse baseResponse)
        {
            var clanEvents = baseResponse.GetExtension(ClanEventsResponse.Cmd);
            Main.Instance.Session.ClanManager.ProcessClanEvents(clanEvents);
        }

        /// <summary>
        /// Create and edit both use the CreateOrEditClanRequest payload. Only the CREATE_CLAN or
        /// EDIT_CLAN type tells them apart.
        /// </summary>
        public static void SendCreate(ClanInfo clanInfo, Action<ClanOperationResult> onReponse)
        {
            var request =
                new ExtendedGameRequest<CreateOrEditClanRequest>(BaseRequest.Types.Type.CREATE_CLAN,
                                                                 CreateOrEditClanRequest.Cmd,
                                                                 new CreateOrEditClanRequest(clanInfo));
            WrapAndSendRequest(request, onReponse);
        }

        public static void SendEdit(ClanInfo newInfo, Action<ClanOperationResult> onReponse)
        {
            var request =
                new ExtendedGameRequest<CreateOrEditClanRequest>(BaseRequest.Types.Type.EDIT_CLAN,
                                                                 CreateOrEditClanRequest.Cmd,
                                                                 new CreateOrEditClanRequest(newInfo));
            WrapAndSendRequest(request, onReponse);
        }

        /// <summary>
        /// Leave, join and join request all send a ClanIdRequest and differ only in request type.
        /// The int here is a clan id, not a player id.
        /// </summary>
        public static void SendLeave(int clanId, Action<ClanOperationResult> onReponse)
        {
            var request =
                new ExtendedGameRequest<ClanIdRequest>(BaseRequest.Types.Type.LEAVE_CLAN,
                                                       ClanIdRequest.Cmd,
                                                       new ClanIdRequest(clanId));
            WrapAndSendRequest(request, onReponse);
        }

        public static void SendJoin(int clanId, Action<ClanOperationResult> onReponse)
        {
            var request = new ExtendedGameRequest<ClanIdRequest>(BaseRequest.Types.Type.JOIN_CLAN,
                                                                 ClanIdRequest.Cmd,
                                                                 new ClanIdRequest(clanId));
            WrapAndSendRequest(request, onReponse);
        }

        public static void SendJoinRequest(int clanId, Action<ClanOperationResult> onReponse)
        {
            var request = new ExtendedGameRequest<ClanIdRequest>(BaseRequest.Types.Type.SEND_JOIN_CLAN_REQUEST,
                                                                 ClanIdRequest.Cmd,
                                                                 new ClanIdRequest(clanId));
            WrapAndSendRequest(request, onReponse);
        }

        /// <summary>
        /// Kick, accept join and decline join, and invite all take a character id and wrap it in
        /// ClanPlayerIdRequest.
        /// </summary>
        public static void SendKick(int characterId, Action<ClanOperationResult> onReponse)
        {
            var request = new ExtendedGameRequest<ClanPlayerIdRequest>
                (BaseRequest.Types.Type.KICK_FROM_CLAN,
                 ClanPlayerIdRequest.Cmd,
                 new ClanPlayerIdRequest(characterId));
            WrapAndSendRequest(request, onReponse);
        }

        /// <summary>
        /// Both the current role and the new role are sent. Both IClanRole arguments are
        /// dereferenced right away, so neither may be null.
        /// </summary>
        public static void SendChangeRole(int playerId,
                                          IClanRole currentRole,
                                          IClanRole role,
                                          Action<ClanOperationResult> onReponse)
        {
            var request =
                new ExtendedGameRequest<ChangeClanMemberRoleRequest>(
                    BaseRequest.Types.Type.CHANGE_CLAN_MEMBER_ROLE,
                    ChangeClanMemberRoleRequest.Cmd,
                    new ChangeClanMemberRoleRequest(playerId, currentRole.Role, role.Role));
            WrapAndSendRequest(request, onReponse);
        }

        public static void SendChatMessage(string text)
        {
            // The body type and its extension must match. For example, SIMPLE_CHAT_MSG goes with
            // SimpleMsgBody.Ext, and each chat sender below keeps to this pairing.
            var messageBody = new ChatMsgBody(ChatMsgBody.Types.Type.SIMPLE_CHAT_MSG);
            messageBody.SetExtension(SimpleMsgBody.Ext, new SimpleMsgBody(text));
            SendClanChatMessage(messageBody);
        }

        public static void SendReplayChatMessage(long replayId, string text, [CanBeNull] CopiedLocationChanges copiedLocationChanges)
        {
            var messageBody = new ChatMsgBody(ChatMsgBody.Types.Type.REPLAY_CHAT_MSG);
            // Only the text, replayId and copiedLocationChanges are supplied. The other
            // constructor arguments are passed as null or default, and copiedLocationChanges may
            // itself be null.
            messageBody.SetExtension(ReplayMsgBody.Ext, new ReplayMsgBody(text, replayId, null, null, default, default, copiedLocationChanges));
            SendClanChatMessage(messageBody);
        }

        public static void SendEquipmentChatMessage(EquipmentEntry equipmentEntry, string text)
        {
            var messageBody = new ChatMsgBody(ChatMsgBody.Types.Type.EQUIPMENT_MSG);
            messageBody.SetExtension(EquipmentMsgBody.Ext, new EquipmentMsgBody(text, equipmentEntry));
            SendClanChatMessage(messageBody);
        }

        public static void SendEquipmentViewChatMessage(int equipmentViewId, string text)
        {
            var messageBody = new ChatMsgBody(ChatMsgBody.Types.Type.EQUIPMENT_VIEW_MSG);
            messageBody.SetExtension(EquipmentViewMsgBody.Ext, new EquipmentViewMsgBody(text, equipmentViewId));
            SendClanChatMessage(messageBody);
        }

        public static void SendRuneChatMessage(int runeId, string text)
        {
            var messageBody = new ChatMsgBody(ChatMsgBody.Types.Type.RUNE_MSG);
            messageBody.SetExtension(RuneMsgBody.Ext, new RuneMsgBody(text, runeId));
            SendClanChatMessage(messageBody);
        }
        
        public static void SendGemstoneChatMessage(GemstoneEntry gemstone, string text)
        {
            var messageBody = new ChatMsgBody(ChatMsgBody.Types.Type.GEMSTONE_MSG);
            messageBody.SetExtension(GemstoneMsgBody.Ext, new GemstoneMsgBody(text, gemstone));
            SendClanChatMessage(messageBody);
        }
        
        public static void SendResourceChatMessage(ResourceType resource, int count, string text)
        {
            // Resource and craft piece bodies come ready-made from ChatFactory instead of being
            // built inline like the others.
            var messageBody = ChatFactory.CreateResourceChatMessageBody(resource, count, text);
            SendClanChatMessage(messageBody);
        }
        
        public static void SendCraftPieceChatMessage(CraftPiece craftPiece, int count, string text)
        {
            var messageBody = ChatFactory.CreateCraftPieceChatMessBody(craftPiece, count, text);
            SendClanChatMessage(messageBody);
        }
        
        /// <summary>
        /// Every chat message goes through here. Send is called with no completion or error
        /// delegates, so the caller gets no callback and errors are not routed to OnHttpError.
        /// </summary>
        private static void SendClanChatMessage(ChatMsgBody body)
        {
            var request = new ExtendedGameRequest<SendClanMessageRequest>(
                BaseRequest.Types.Type.SEND_CLAN_MSG,
                SendClanMessageRequest.Cmd,
                new SendClanMessageRequest(body));
            ServerConnector.Instance.Send(request);
        }

        public static void SendAcceptJoinRequest(int characterId, Action<ClanOperationResult> onReponse)
        {
            var request = new ExtendedGameRequest<ClanPlayerIdRequest>
                (BaseRequest.Types.Type.ACCEPT_JOIN_CLAN_REQUEST,
                 ClanPlayerIdRequest.Cmd,
                 new ClanPlayerIdRequest(characterId));
            WrapAndSendRequest(request, onReponse);
        }

        public static void SendDeclineJoinRequest(int characterId, Action<ClanOperationResult> onReponse)
        {
            var request = new ExtendedGameRequest<ClanPlayerIdRequest>
                (BaseRequest.Types.Type.DECLINE_JOIN_CLAN_REQUEST,
                 ClanPlayerIdRequest.Cmd,
                 new ClanPlayerIdRequest(characterId));
            WrapAndSendRequest(request, onReponse);
        }

        /// <summary>
        /// Invite takes a character id, while accepting an invite (SendAcceptInviteRequest) takes a
        /// clan id.
        /// </summary>
        public static void InviteToClan(int characterId, Action<ClanOperationResult> onResponse)
        {
            ExtendedGameRequest<ClanPlayerIdRequest>
                request = new ExtendedGameRequest<ClanPlayerIdRequest>
                    (BaseRequest.Types.Type.SEND_INVITE_TO_CLAN, ClanPlayerIdRequest.Cmd,
                     new ClanPlayerIdRequest(characterId));
            WrapAndSendRequest(request, onResponse);
        }

        public static void SendAcceptInviteRequest(int clanId, Action<ClanOperationResult> onResponse)
        {
            ExtendedGameRequest<ClanIdRequest>
                request = new ExtendedGameRequest<ClanIdRequest>
                    (BaseRequest.Types.Type.ACCEPT_CLAN_INVITE, ClanIdRequest.Cmd,
                     new ClanIdRequest(clanId));
            WrapAndSendRequest(request, onResponse);
        }

        /// <summary>
        /// Unlike its accept counterpart, this attaches no handlers and takes no callback, so the
        /// outcome is not reported back to the caller.
        /// </summary>
        public static void SendDeclineInviteRequest(int clanId)
        {
            ExtendedGameRequest<ClanIdRequest>
                request = new ExtendedGameRequest<ClanIdRequest>
                    (BaseRequest.Types.Type.DECLINE_CLAN_INVITE, ClanIdRequest.Cmd,
                     new ClanIdRequest(clanId));
            ServerConnector.Instance.Send(request);
        }

        /// <summary>
        /// The donate bid carries only the resource type. SendDonate then passes gameId, resource
        /// and count, in that order, to ClanDonateRequest.
        /// </summary>
        public static void SendRequestDonate(ResourceType resource, Action<ClanOperationResult> onResponse)
        {
            var request = new ExtendedGameRequest<SendClanDonateBidRequest>(
                BaseRequest.Types.Type.PLACE_CLAN_DONATE_BID, SendClanDonateBidRequest.Cmd,
                new SendClanDonateBidRequest(resource));
            WrapAndSendRequest(request, onResponse);
        }

        public static void SendDonate(int gameId, ResourceType resource, int resourcesCount, Action<ClanOperationResult> onResponse)
        {
            var request = new ExtendedGameRequest<ClanDonateRequest>(
                BaseRequest.Types.Type.DONATE_CLAN_BID, ClanDonateRequest.Cmd,
                new ClanDonateRequest(gameId, resource, resourcesCount)
            );
            
            WrapAndSendRequest(request, onResponse);
        }
        
        /// <summary>
        /// Starting and cancelling a duel bid send no payload, only the request type, and report
        /// back through the usual ClanOperationResult path.
        /// </summary>
        public static void SendInitiateDuel(Action<ClanOperationResult> onResponse)
        {
            var request = new EmptyGameRequest(BaseRequest.Types.Type.CREATE_DUEL_BID);
            WrapAndSendRequest(request, onResponse);
        }
        
        public static void SendCancelDuel(Action<ClanOperationResult> onResponse)
        {
            var request = new EmptyGameRequest(BaseRequest.Types.Type.CANCEL_DUEL_BID);
            WrapAndSendRequest(request, onResponse);
        }
        
        /// <summary>
        /// eventId and initiatorId are used twice: in the request payload, and captured by
        /// WrapAndSendRequestDuelInfo so that onDuelInfoResponse receives them next to the
        /// DuelBidInfoResponse. That lets the caller match a reply to the event it asked about.
        /// </summary>
        public static void SendGetDuelInfo(long eventId, int initiatorId, Action<DuelBidInfoResponse, long, int> onDuelInfoResponse, Action<ClanOperationResult> onClanOperationResultResponse)
        {
            var request = new ExtendedGameRequest<DuelBidEventRequest>(
                BaseRequest.Types.Type.GET_DUEL_BID_INFO, DuelBidEventRequest.Cmd,
                new DuelBidEventRequest(eventId, initiatorId)
            );

            WrapAndSendRequestDuelInfo(request, eventId, initiatorId, onDuelInfoResponse, onClanOperationResultResponse);
        }
        
        public static void ProcessDuelInfo(BaseResponse response)
        {
        }
        
        /// <summary>
        /// Accepting a duel can be answered by ATTACK_RESULT, which goes to onAttack, or by
        /// CLAN_OPERATION_RESULT, which goes to onAttackFail, so both callbacks must be non-null.
        /// </summary>
        public static void SendAcceptDuel(long eventId, int initiatorId, Action<AttackResultResponse> onAttack,
            Action<ClanOperationResult> onAttackFail)
        {
            var request = new ExtendedGameRequest<DuelBidEventRequest>(
                BaseRequest.Types.Type.ACCEPT_DUEL_BID, DuelBidEventRequest.Cmd,
                new DuelBidEventRequest(eventId, initiatorId)
            );

            WrapAndSendRequestDuel(request, onAttack, onAttackFail);
        }
        
        public static void SendInitiateClanCoop(CoopParticipationType participateType, IEnumerable<Unit> units, string message,
            Action<ClanOperationResult> onResponse)
        {
            // Only the unit Ids are sent, and ToList runs them at call time. An empty units
            // sequence sends an empty list, and a null one throws before anything is sent.
            var coopRequestDetails = new CoopRequestDetails(participateType, units.Select(e => e.Id).ToList());

            var request = new ExtendedGameRequest<CoopInviteClanMemberRequest>(
                BaseRequest.Types.Type.INVITE_COOP_CLAN_MEMBER, CoopInviteClanMemberRequest.Cmd,
                new CoopInviteClanMemberRequest(coopRequestDetails, message));

            WrapAndSendRequest(request, onResponse);
        }

        public static void SendAcceptCoop(CoopParticipationType participateType, IEnumerable<Unit> units, int initiatorId,
                                          int startTime, Action<ClanOperationResult> onResponse)
        {
            // Same unit-to-Id step as the invite, plus initiatorId and startTime for the
            // invitation being accepted.
            var coopRequestDetails = new CoopRequestDetails(participateType, units.Select(e => e.Id).ToList());

            var request = new ExtendedGameRequest<AcceptCoopInviteRequest>(
                BaseRequest.Types.Type.ACCEPT_COOP_INVITE_CLAN_MEMBER, AcceptCoopInviteRequest.Cmd,
                new AcceptCoopInviteRequest(coopRequestDetails, initiatorId, startTime));

            WrapAndSendRequest(request, onResponse);
        }

        /// <summary>
        /// The handlers are keyed on ClanOperationResult.Cmd, so onResponse receives only that
        /// extension. HTTP errors go to OnHttpError, and responses of any other kind go to
        /// OnAnotherResponse.
        /// </summary>
        private static void WrapAndSendRequest(GameRequest request, Action<ClanOperationResult> onResponse)
        {
            request.SetCustomCompleteDelegate(ClanOperationResult.Cmd, onResponse, OnHttpError,
                                              OnAnotherResponse);
            ServerConnector.Instance.Send(request);
        }
        
        private static void WrapAndSendRequestDuelInfo(GameRequest request, long eventId, int initiatorId, Action<DuelBidInfoResponse, long, int> onDuelInfoResponse, Action<ClanOperationResult> onClanOperationResultResponse)
        {
            // The lambda captures eventId, initiatorId and both callbacks, so each request keeps
            // its own context until its reply arrives.
            request.SetAnyResponseCompleteDelegate(response => OnResponseFromDuelInfo(response, eventId, initiatorId, onDuelInfoResponse, onClanOperationResultResponse), OnHttpError);
            ServerConnector.Instance.Send(request);
        }
        
        private static void WrapAndSendRequestDuel(GameRequest request, Action<AttackResultResponse> onAttackResponse, Action<ClanOperationResult> onClanOperationResponse)
        {
            // Uses the same any-response pattern as the duel info call, but routes to the attack
            // or clan-operation callbacks instead.
            request.SetAnyResponseCompleteDelegate(baseResponse => OnResponseFromDuel(baseResponse, onAttackResponse, onClanOperationResponse),
                                                   OnHttpError);
            ServerConnector.Instance.Send(request);
        }

        /// <summary>
        /// HTTP errors are only logged as a warning. This handler gives the caller's callback
        /// nothing.
        /// </summary>
        private static void OnHttpError(string error)
        {
            Logger.Warning("ClanCommands.OnHttpError: " + error);
        }

        /// <summary>
        /// ERROR responses pass silently here. Any other unexpected type raises a ClanResponseError
        /// critical error with the text "response: " followed by the type.
        /// </summary>
        private static void OnAnotherResponse(BaseResponse response)
        {
            if (response.Type != BaseResponse.Types.Type.ERROR)
                ErrorHandler.CriticalError(ErrorType.ClanResponseError, "response: " + response.Type);
        }
        
        private static void OnResponseFromDuelInfo(BaseResponse response, long eventId, int initiatorId, Action<DuelBidInfoResponse, long, int> onDuelInfoResponse, Action<ClanOperationResult> onClanOperationResultResponse)
        {
            // Only DUEL_BID_INFO and CLAN_OPERATION_RESULT reach the caller. Anything else goes
            // through OnAnotherResponse's ERROR-or-critical rule.
            switch (response.Type)
            {
                case BaseResponse.Types.Type.DUEL_BID_INFO:
                    onDuelInfoResponse.Invoke(response.GetExtension(DuelBidInfoResponse.Cmd), eventId, initiatorId);
                    break;
                case BaseResponse.Types.Type.CLAN_OPERATION_RESULT:
                    onClanOperationResultResponse.Invoke(response.GetExtension(ClanOperationResult.Cmd));
                    break;
                default:
                    OnAnotherResponse(response);
                    break;
            }
        }

        private static void OnResponseFromDuel(BaseResponse response, Action<AttackResultResponse> onAttack, Action<ClanOperationResult> onClanOperationResult)
        {
            // Same dispatch as the duel info one: ATTACK_RESULT to onAttack, CLAN_OPERATION_RESULT
            // to onClanOperationResult, everything else to OnAnotherResponse.
            switch (response.Type)
            {
                case BaseResponse.Types.Type.ATTACK_RESULT:
                    onAttack.Invoke(response.GetExtension(AttackResultResponse.Cmd));
                    break;
                case BaseResponse.Types.Type.CLAN_OPERATION_RESULT:
                    onClanOperationResult.Invoke(response.GetExtension(ClanOperationResult.Cmd));
                    break;
                default:
                    OnAnotherResponse(response);
                    break;
            }
        }

        #endregion
        
        
        /// <summary>
        /// Passes the reward state on to ClanManager, in the same way as the Process methods above.
        /// </summary>
        public static void ProcessRewardState(BaseResponse data)
        {
            ClanRewardStateResponse state = data.GetExtension(ClanRewardStateResponse.Cmd);
            
            Main.Instance.Session.ClanManager.ProcessRewardState(state);
        }

        public static void RequestClanRewardState(Action onAnyResponseOrError)
        {
            EmptyGameRequest request = new EmptyGameRequest(BaseRequest.Types.Type.GET_CLAN_REWARD_STATE);
            // Both the success and error delegates call the same parameterless callback and ignore
            // their argument, so the caller learns only that the exchange finished, not how.
            request.SetAnyResponseCompleteDelegate(s => onAnyResponseOrError.Invoke(), s => onAnyResponseOrError.Invoke());
            ServerConnector.Instance.Send(request);
        }

        public static void GiveoutReward(int rewardId, int clanMemberId, int periodStartTime, Action<ClanOperationResult> onAnyResponseOrError)
        {
            // The payload takes periodStartTime, rewardId, clanMemberId, which is a different
            // order from this method's parameters. Keep it when editing.
            var request = new ExtendedGameRequest<GiveOutClanWarRewardRequest>(
                BaseRequest.Types.Type.GIVE_OUT_CLAN_WAR_REWARD, GiveOutClanWarRewardRequest.Cmd,
                new GiveOutClanWarRewardRequest(periodStartTime, rewardId, clanMemberId));

            WrapAndSendRequest(request, onAnyResponseOrError);
        }

        public static void SendClanMessageOfTheDay(string message, Action<ClanOperationResult> onAnyResponseOrError)
        {
            // An empty string is sent as null. For example, "" gives null, null stays null, and
            // "Hi" stays "Hi", so clearing the message always sends null.
            string messageOrNull = string.IsNullOrEmpty(message) ? null : message;

            SetClanMessageOfTheDayRequest requestBody = new SetClanMessageOfTheDayRequest(messageOrNull);

            var request = new ExtendedGameRequest<SetClanMessageOfTheDayRequest>(
                BaseRequest.Types.Type.SET_CLAN_MESSAGE_OF_THE_DAY,
                SetClanMessageOfTheDayRequest.Cmd,
                requestBody);

            WrapAndSendRequest(request, onAnyResponseOrError);
        }

        public static void RequestClanGift(int clanGiftEventId, Action<ClanOperationResult> onClanOperationResultCallback)
        {
            // Only the clan gift event id is sent. The result arrives through the shared
            // ClanOperationResult path.
            var request = new ExtendedGameRequest<GetClanGiftRequest>(
                BaseRequest.Types.Type.GET_CLAN_GIFT, GetClanGiftRequest.Cmd, 
                new GetClanGiftRequest(clanGiftEventId));
            
            WrapAndSendRequest(request, onClanOperationResultCallback);
        }
        
        public static void RequestChangeRoleName(IClanRole data, [CanBeNull] string roleName, Action<ClanOperationResult> onClanOperationResultCallback)
        {
            // roleName may be null, as the CanBeNull attribute allows. data is dereferenced for
            // its Role, so it must be non-null.
            var request = new ExtendedGameRequest<ChangeClanRoleNameRequest>
                (BaseRequest.Types.Type.CHANGE_CLAN_ROLE_NAME,
                 ChangeClanRoleNameRequest.Cmd,
                 new ChangeClanRoleNameRequest(data.Role, roleName));
            WrapAndSendRequest(request, onClanOperationResultCallback);
        }
    }
}

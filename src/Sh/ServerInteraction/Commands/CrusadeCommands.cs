/*
 * Builds crusade requests for the game server and unpacks crusade responses into the session's
 * CrusadeManager. Each sender wraps a request type code in an EmptyGameRequest, or in an
 * ExtendedGameRequest with a typed payload, and passes it to ServerConnector.Instance. Some
 * senders attach the caller's callbacks first and others send with none. The Process methods take
 * a BaseResponse, pull out the matching protobuf extension and forward it to CrusadeManager or its
 * Active crusade. The two private warning loggers are used only as the failure handlers of
 * RequestPeriodTop.
 */
using System;
using Google.ProtocolBuffers;
using Sh.UnityUI.Dialogs.Crusade.CreateSquad;

using Sh.ServerInteraction;
using Sh.Utils;
using Log = Sh.Utils.Log;

namespace Sh.ServerInteraction.Commands {
    public static class CrusadeCommands {
        /// <summary>
        /// No completion delegate is attached, so the caller gets no callback from this request.
        /// </summary>
        public static void RequestShortState() {
            var request = new EmptyGameRequest(BaseRequest.Types.Type.GET_CRUSADE_SHORT_STATE);
            ServerConnector.Instance.Send(request);
        }

        /// <summary>
        /// The success callback receives the raw BaseResponse, not the unpacked full state;
        /// ProcessState shows how that extension is read from it.
        /// </summary>
        public static void RequestState(Action<BaseResponse> onSuccessCallback, Action<string> onAnyResponseOrError) {
            var request = new EmptyGameRequest(BaseRequest.Types.Type.GET_CRUSADE_FULL_STATE);
            request.SetAnyResponseCompleteDelegate(onSuccessCallback, onAnyResponseOrError);
            ServerConnector.Instance.Send(request);
        }

        /// <summary>
        /// The builder's Units and Spells go into StartCrusadeRequest as they are; nothing here
        /// checks them, so an empty squad is sent unchanged.
        /// </summary>
        public static void StartCrusade(CreateCrusadeSquadBuilder squad, Action<BaseResponse> onSuccess, Action<string> onError) {
            // строим запрос
            var request = new ExtendedGameRequest<StartCrusadeRequest>(BaseRequest.Types.Type.START_CRUSADE, StartCrusadeRequest.Cmd,
                new StartCrusadeRequest(squad.Units, squad.Spells));
            request.SetAnyResponseCompleteDelegate(onSuccess, onError);
            ServerConnector.Instance.Send(request);
        }

        public static void StartCrusadeBattle(Action<BaseResponse> onSuccessCallback, Action<string> onAnyResponseOrError) {
            var request = new EmptyGameRequest(BaseRequest.Types.Type.START_CRUSADE_BATTLE);
            request.SetAnyResponseCompleteDelegate(onSuccessCallback, onAnyResponseOrError);
            ServerConnector.Instance.Send(request);
        }

        public static void FinishCrusadeBattle(ClientBattleResult clientBattleResult, Action<BaseResponse> onSuccessCallback,
            Action<string> onAnyResponseOrError) {
            // The result is wrapped in a BattleResultRequest under the generic BATTLE_RESULT type
            // code rather than a crusade-specific one.
            var request = new ExtendedGameRequest<BattleResultRequest>(BaseRequest.Types.Type.BATTLE_RESULT, BattleResultRequest.Cmd,
                new BattleResultRequest(clientBattleResult));
            request.SetAnyResponseCompleteDelegate(onSuccessCallback, onAnyResponseOrError);
            // The flag is set before Send so that it already applies when this request goes out.
            request.SetReleaseLogDisabled();
            ServerConnector.Instance.Send(request);
        }

        public static void CollectCrusadeReward() {
            var request = new EmptyGameRequest(BaseRequest.Types.Type.COLLECT_CRUSADE_REWARD);
            ServerConnector.Instance.Send(request);
        }

        /// <summary>
        /// slotId picks the slot. BuyCrusadeSpell and SendBuyShopGood reuse the same
        /// CrusadeBuyRequest payload, so the three purchases differ only in their request type
        /// code.
        /// </summary>
        public static void BuyCrusadeMercenary(int slotId, Action<BaseResponse> onSuccessCallback, Action<string> onAnyResponseOrError) {
            var request = new ExtendedGameRequest<CrusadeBuyRequest>(BaseRequest.Types.Type.BUY_CRUSADE_MERCENARY, CrusadeBuyRequest.Cmd,
                new CrusadeBuyRequest(slotId));
            request.SetAnyResponseCompleteDelegate(onSuccessCallback, onAnyResponseOrError);
            ServerConnector.Instance.Send(request);
        }

        public static void BuyCrusadeSpell(int slotId, Action<BaseResponse> onSuccessCallback, Action<string> onAnyResponseOrError) {
            var request = new ExtendedGameRequest<CrusadeBuyRequest>(BaseRequest.Types.Type.BUY_CRUSADE_SPELL, CrusadeBuyRequest.Cmd, new CrusadeBuyRequest(slotId));
            request.SetAnyResponseCompleteDelegate(onSuccessCallback, onAnyResponseOrError);
            ServerConnector.Instance.Send(request);
        }

        /// <summary>
        /// Both indexes refer to the active list and are sent in the order given, as index1 then
        /// index2.
        /// </summary>
        public static void SwapActiveCrusadeUnits(int index1, int index2) {
            SendSwapItemsRequest(BaseRequest.Types.Type.SWAP_ACTIVE_CRUSADE_UNITS, index1, index2);
        }

        /// <summary>
        /// The first index is from the active list and the second from the reserve, so swapping the
        /// arguments would put each value in the wrong field.
        /// </summary>
        public static void SwapCrusadeUnits(int activeIdx, int reserveIdx) {
            SendSwapItemsRequest(BaseRequest.Types.Type.SWAP_CRUSADE_UNIT, activeIdx, reserveIdx);
        }

        public static void SwapActiveCrusadeSpells(int index1, int index2) {
            SendSwapItemsRequest(BaseRequest.Types.Type.SWAP_ACTIVE_CRUSADE_SPELLS, index1, index2);
        }

        public static void SwapCrusadeSpells(int activeIdx, int reserveIdx) {
            SendSwapItemsRequest(BaseRequest.Types.Type.SWAP_CRUSADE_SPELLS, activeIdx, reserveIdx);
        }

        /// <summary>
        /// The four swap calls share this helper and differ only in the type code. No callback is
        /// attached, so callers learn nothing here about success or failure.
        /// </summary>
        private static void SendSwapItemsRequest(BaseRequest.Types.Type requestType, int index1, int index2) {
            var request = new ExtendedGameRequest<SwapCrusadeItemsRequest>(
                requestType, SwapCrusadeItemsRequest.Cmd, new SwapCrusadeItemsRequest(index1, index2));
            ServerConnector.Instance.Send(request);
        }

        public static void SendBuyShopGood(int shopGoodId) {
            var request = new ExtendedGameRequest<CrusadeBuyRequest>(BaseRequest.Types.Type.BUY_CRUSADE_GOOD, CrusadeBuyRequest.Cmd,
                                               new CrusadeBuyRequest(shopGoodId));
            ServerConnector.Instance.Send(request);
        }

        #region process crusade responses

        public static void ProcessShortState(BaseResponse data) {
            var response = data.GetExtension(CrusadeShortStateResponse.Cmd);
            Main.Instance.Session.CrusadeManager.ProcessShortState(response);
        }

        public static void ProcessState(BaseResponse data) {
            var response = data.GetExtension(CrusadeFullStateResponse.Cmd);
            Main.Instance.Session.CrusadeManager.ProcessState(response);
        }

        /// <summary>
        /// Applies the battle's changes to the active crusade first, then initialises the session
        /// captcha state from the same response.
        /// </summary>
        public static void ProcessBattleResult(BaseResponse data) {
            var response = data.GetExtension(CrusadeBattleResultResponse.Cmd);
            Main.Instance.Session.CrusadeManager.Active.ProcessChanges(response.Changes);
            Main.Instance.Session.Captcha.InitFromCrusade(response.CaptchaDebuffState);
        }

        public static void ProcessBuyMercenary(BaseResponse data) {
            var response = data.GetExtension(CrusadeBuyMercenaryResponse.Cmd);
            Main.Instance.Session.CrusadeManager.Active.ProcessBuyMercenary(response);
        }

        public static void ProcessBuySpell(BaseResponse data) {
            var response = data.GetExtension(CrusadeBuySpellResponse.Cmd);
            Main.Instance.Session.CrusadeManager.Active.ProcessBuySpell(response);
        }

        public static void ProcessTop(BaseResponse data) {
            var response = data.GetExtension(CrusadePeriodTopResponse.Cmd);
            // The top list goes to PeriodsInfo, not to the Active crusade like the other
            // responses.
            Main.Instance.Session.CrusadeManager.PeriodsInfo.RefreshPeriodTop(response);
        }

        #endregion

        /// <summary>
        /// A CrusadePeriodTopResponse payload goes to successCalback. An HTTP failure or a reply of
        /// another type reaches OnHttpError or OnAnotherResponse, which only log a warning and do
        /// not call successCalback.
        /// </summary>
        public static void RequestPeriodTop(int startTime, Action<CrusadePeriodTopResponse> successCalback) {
            var request = new ExtendedGameRequest<GetCrusadePeriodTopRequest>(BaseRequest.Types.Type.GET_CRUSADE_PERIOD_TOP,
                GetCrusadePeriodTopRequest.Cmd, new GetCrusadePeriodTopRequest(startTime));
            request.SetCustomCompleteDelegate(CrusadePeriodTopResponse.Cmd, successCalback, OnHttpError, OnAnotherResponse);
            ServerConnector.Instance.Send(request);
        }


        #region handle failed request

        private static void OnHttpError(string error) {
            Log.Logger.Warning("CrusadeCommands.OnHttpError: " + error);
        }

        private static void OnAnotherResponse(BaseResponse response) {
            Log.Logger.Warning("CrusadeCommands.AnotherResponse: " + response.Type);
        }

        #endregion

        /// <summary>
        /// The response argument is ignored. The window text comes from the LID.Warning and
        /// LID.Crusade.Disabled localization keys.
        /// </summary>
        public static void OnCrusadeDisabled(BaseResponse response) {
            ErrorHandler.Instance.ShowCustomReloadWindow(Localization.Get("LID.Warning"), Localization.Get("LID.Crusade.Disabled"));
        }
    }
}

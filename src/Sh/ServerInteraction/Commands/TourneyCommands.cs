/*
 * Sends tourney requests to the server and routes tourney responses into the session's tourney
 * manager. Each Process method pulls one typed extension out of a BaseResponse. It hands that
 * extension, or one field of it, to the manager or to one of its sub-objects: FullTops,
 * CurrentSeasonState or History. The request methods build an EmptyGameRequest when no payload is
 * needed, or an ExtendedGameRequest with a typed payload, attach callbacks where given, and send
 * through ServerConnector. Season leaders and season history are fetched instead as plain GET
 * requests under a "static" path segment.
 */
using System;
using System.Collections.Generic;
using Sh.Location;
using Sh.UI;
using Sh.Utils.Log;

namespace Sh.ServerInteraction.Commands {
	public static class TourneyCommands {
		public static void ProcessFullInfo(BaseResponse data) {
			var response = data.GetExtension(FullTourneyInfoResponse.Cmd);
			Main.Instance.Session.TourneyManager.ProcessFullInfo(response);
		}

		public static void ProcessState(BaseResponse data) {
			var response = data.GetExtension(TourneyStateResponse.Cmd);
			// Only the PlayerTourneyState field goes to the manager; the rest of the response is
			// not read here.
			Main.Instance.Session.TourneyManager.ProcessState(response.PlayerTourneyState);
		}

		public static void ProcessSeasonTop(BaseResponse data) {
			var response = data.GetExtension(TourneySeasonTopResponse.Cmd);
			Main.Instance.Session.TourneyManager.FullTops.Process(response);
		}

		public static void ProcessCurrentSeason(BaseResponse data) {
			var response = data.GetExtension(TourneyCurrentSeasonResponse.Cmd);
			// Only CurrentSeasonInfo is passed on, unlike ProcessSeasonTop and
			// ProcessSeasonsHistory, which pass the whole response.
			Main.Instance.Session.TourneyManager.CurrentSeasonState.Process(response.CurrentSeasonInfo);
		}

		public static void ProcessSeasonsHistory(BaseResponse data) {
			var response = data.GetExtension(TourneySeasonsHistoryResponse.Cmd);
			Main.Instance.Session.TourneyManager.History.Process(response);
		}

		public static void ProcessShop(BaseResponse data) {
			var response = data.GetExtension(TourneyShopResponse.Cmd);
			Main.Instance.Session.TourneyManager.ProcessShop(response.ShopEntry);
		}

		/// <summary>
		/// The caller gets the reply through onResult, while the error delegate only logs the
		/// message with the method name.
		/// </summary>
		public static void RequestShop(Action<BaseResponse> onResult) {
			var request = new EmptyGameRequest(BaseRequest.Types.Type.GET_TOURNEY_SHOP);
			request.SetAnyResponseCompleteDelegate(onResult, error => Logger.ErrorFormat("TourneyCommands.RequestShop error: {0}", error));
			ServerConnector.Instance.Send(request);
		}

		/// <summary>
		/// Sent with no callbacks, so nothing here observes the reply or an error.
		/// </summary>
		public static void RequestRefreshReplaceableGoodsInTourneyShop() {
			ServerConnector.Instance.Send(new EmptyGameRequest(BaseRequest.Types.Type.UPDATE_TOURNEY_SHOP_REPLACEABLE_GOODS));
		}

		public static void SendBuyShopGood(int shopGoodId) {
			ServerConnector.Instance.Send(new ExtendedGameRequest<BuyShopGoodRequest>(BaseRequest.Types.Type.BUY_TOURNEY_SHOP_GOOD,
			                                                                          BuyShopGoodRequest.Cmd,
			                                                                          new BuyShopGoodRequest(shopGoodId)));
		}

		public static void RequestFullTourneyInfo() {
			ServerConnector.Instance.Send(new EmptyGameRequest(BaseRequest.Types.Type.GET_FULL_TOURNEY_INFO));
		}

		/// <summary>
		/// This overload wraps version in a GetTourneyStateRequest and reports through onResponse
		/// and onError; the parameterless overload below sends the same request type with no
		/// payload and no callbacks.
		/// </summary>
		public static void RequestState(int version, Action<BaseResponse> onResponse, Action<string> onError) {
			var request = new ExtendedGameRequest<GetTourneyStateRequest>(BaseRequest.Types.Type.GET_TOURNEY_STATE,
			                                                              GetTourneyStateRequest.Cmd, new GetTourneyStateRequest(version));
			request.SetAnyResponseCompleteDelegate(onResponse, onError);
			ServerConnector.Instance.Send(request);
		}

		public static void RequestState() {
			ServerConnector.Instance.Send(new EmptyGameRequest(BaseRequest.Types.Type.GET_TOURNEY_STATE));
		}

		/// <summary>
		/// participationType and units go together into one StartTourneyRequest; the outcome
		/// reaches the caller only through onResponse or onError.
		/// </summary>
		public static void TryStartTourney(TourneyParticipationType participationType, IList<int> units, Action<BaseResponse> onResponse,
		                                   Action<string> onError) {
			var request = new ExtendedGameRequest<StartTourneyRequest>(BaseRequest.Types.Type.START_TOURNEY,
			                                                           StartTourneyRequest.Cmd,
			                                                           new StartTourneyRequest(participationType, units));

			request.SetAnyResponseCompleteDelegate(onResponse, onError);
			ServerConnector.Instance.Send(request);
		}

		public static void LeaveTourney(Action<BaseResponse> onResponse, Action<string> onError) {
			var request = new EmptyGameRequest(BaseRequest.Types.Type.LEAVE_TOURNEY);
			request.SetAnyResponseCompleteDelegate(onResponse, onError);
			ServerConnector.Instance.Send(request);
		}

		public static void FinishTourney(Action<BaseResponse> onSuccess, Action<string> onError) {
			var request = new EmptyGameRequest(BaseRequest.Types.Type.ACCEPT_TOURNEY_FINISH);
			request.SetAnyResponseCompleteDelegate(onSuccess, onError);
			ServerConnector.Instance.Send(request);
		}

		/// <summary>
		/// particpantId and phaseNum are packed into an AttackTourneyParticipantRequest; the result
		/// arrives through the given callbacks.
		/// </summary>
		public static void Attack(int particpantId, int phaseNum, Action<BaseResponse> onResponse, Action<string> onError) {
			var request = new ExtendedGameRequest<AttackTourneyParticipantRequest>(BaseRequest.Types.Type.ATTACK_TOURNEY_PARTICIPANT,
			                                                                       AttackTourneyParticipantRequest.Cmd,
			                                                                       new AttackTourneyParticipantRequest(particpantId, phaseNum));
			request.SetAnyResponseCompleteDelegate(onResponse, onError);
			ServerConnector.Instance.Send(request);
		}

		/// <summary>
		/// Goes out as a GET rather than a game request: the path segments are "static" and the
		/// lowercased GET_TOURNEY_SEASON_TOP name, and the season query value is the number as
		/// text. For example, seasonNumber 3 gives season=3.
		/// </summary>
		public static void RequestSeasonLeaders(int seasonNumber, Action<BaseResponse> onResponse, Action<string> onError) {
			ServerConnector.Instance.SendGet(new SimpleGetRequest().AppendUriPath("static")
			                                                       .AppendUriPath(BaseRequest.Types.Type.GET_TOURNEY_SEASON_TOP.ToString()
			                                                                                 .ToLower())
			                                                       .AppendUriQuery("season", seasonNumber.ToString())
			                                                       .SetCompleteHandlers(onResponse, onError));
		}

		public static void RequestCurrentSeasonInfo(Action<BaseResponse> onSuccess, Action<string> onError) {
			var request = new EmptyGameRequest(BaseRequest.Types.Type.GET_TOURNEY_CURRENT_SEASON);
			request.SetAnyResponseCompleteDelegate(onSuccess, onError);
			ServerConnector.Instance.Send(request);
		}

		/// <summary>
		/// Uses the same static GET scheme as RequestSeasonLeaders, with the lowercased
		/// GET_TOURNEY_SEASONS_HISTORY name as the second segment and no query parameters.
		/// </summary>
		public static void RequestSeasonsHistory(Action<BaseResponse> onSuccess, Action<string> onError) {
			ServerConnector.Instance.SendGet(new SimpleGetRequest().AppendUriPath("static")
			                                                       .AppendUriPath(BaseRequest.Types.Type.GET_TOURNEY_SEASONS_HISTORY.ToString()
			                                                                                 .ToLowerInvariant())
			                                                       .SetCompleteHandlers(onSuccess, onError));
		}
	}
}

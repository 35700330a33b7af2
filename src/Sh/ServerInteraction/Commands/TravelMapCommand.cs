/*
 * Requests the travel map and PvP point data and applies the server's replies to the local
 * location and session. Process fills the location's invasion manager and the session's travel map
 * from one TravelMapResponse. It then raises OnTravelMapDataInitialized so listeners know both
 * have been set. Invasion updates are applied only while the player is in their own normal
 * location.
 */
using System;
using Sh.Location;
using Sh.Utils.Log;

namespace Sh.ServerInteraction.Commands {
	public static class TravelMapCommand {
		/// <summary>
		/// Raised at the end of each Process that gets past the game check; it is not raised when
		/// Process returns early.
		/// </summary>
		public static event Action OnTravelMapDataInitialized;

		public static void GetTravelMap() {
			ServerConnector.Instance.Send(new EmptyGameRequest(BaseRequest.Types.Type.GET_TRAVEL_MAP));
		}

		public static void Process(BaseResponse response) {
			if (Main.Instance == null || Game.Instance == null) {
				Logger.Warning("TravelMapCommand.Process no game or main");
				return; // уже не в игре -> ничего не делаем
			}

			var responseLocal   = response.GetExtension(TravelMapResponse.Cmd);
			var invasionManager = Game.Instance.Location.Invasions;
			// Invasions are initialised first, then the travel map, and the event fires only after
			// both.
			invasionManager.Init(responseLocal.AvailableInvasionsList);
			Main.Instance.Session.TravelMap.Init(responseLocal);
			if (OnTravelMapDataInitialized != null) {
				OnTravelMapDataInitialized.Invoke();
			}
		}

		public static void ProcessInvasion(BaseResponse response) {
			// Replies that arrive outside the player's own normal location are dropped without
			// reading their extension.
			if (Game.IsOurNormalLocation()) {
				var invasionResponse = response.GetExtension(InvasionResponse.Cmd);
				Game.Instance.Location.Invasions.SetInvasion(invasionResponse);
			}
		}

		public static void SendOpponentInfoRequest(int pvpPointId) {
			GameRequest gameRequest = new ExtendedGameRequest<TravelPointRequest>(BaseRequest.Types.Type.GET_PVP_POINT_INFO,
			                                                                      TravelPointRequest.Cmd,
			                                                                      new TravelPointRequest(pvpPointId));

			ServerConnector.Instance.Send(gameRequest);
		}

		public static void PvpPointInfoProcess(BaseResponse data) {
			var pvpPointInfoResponse = data.GetExtension(PvpPointInfoResponse.Cmd);
			Main.Instance.Session.TravelMap.PvpPointInfoProcess(pvpPointInfoResponse);
		}

		/// <summary>
		/// Uses the same TravelPointRequest payload as SendOpponentInfoRequest, but with the
		/// CHANGE_PVP_OPPONENT type.
		/// </summary>
		public static void SendChangePvpOpponent(int pointId) {
			var gameRequest =
				new ExtendedGameRequest<TravelPointRequest>(BaseRequest.Types.Type.CHANGE_PVP_OPPONENT, TravelPointRequest.Cmd,
				                                            new TravelPointRequest(pointId));
			ServerConnector.Instance.Send(gameRequest);
		}
	}
}

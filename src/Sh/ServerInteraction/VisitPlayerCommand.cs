/*
 * Requests a visit to another player's location, optionally with copied location changes, and
 * builds the handler that loads that location. The handler takes the current time from the
 * VisitPlayerResponse. Once the scene has loaded, it starts the game instance with the loaded
 * factory, location data and castle customization.
 */
using Sh.Location;
using Sh.Utils.Log;

namespace Sh.ServerInteraction {
	public static class VisitPlayerCommand {
		public static void Send(int playerId) {
			var gameRequest =
				new ExtendedGameRequest<VisitPlayerRequest>(BaseRequest.Types.Type.VISIT_PLAYER, VisitPlayerRequest.Cmd,
				                                            new VisitPlayerRequest(playerId));
			ServerConnector.Instance.Send(gameRequest);
		}

		public static void SendWithChanges(int playerId, CopiedLocationChanges changes) {
			var gameRequest =
				new ExtendedGameRequest<VisitPlayerRequest>(BaseRequest.Types.Type.VISIT_PLAYER, VisitPlayerRequest.Cmd,
				                                            new VisitPlayerRequest(playerId, changes));
			ServerConnector.Instance.Send(gameRequest);
		}

		public static IServerCommandHandler CreateHandler() {
			return new LoadLocationHandler(GetTimeFromResponse, AfterSceneLoaded);
		}


		/// <summary>
		/// Supplies LoadLocationHandler with the server's current time, read from the visit
		/// response extension.
		/// </summary>
		private static int GetTimeFromResponse(BaseResponse response) {

			var location = response.GetExtension(VisitPlayerResponse.Cmd);
			return location.CurrentTime;
		}

		private static void AfterSceneLoaded(BaseResponse fullResponse, ILocationFactory factory, LocationData locationData, CustomizeCastleManager customizeCastle) {
			Main.Instance.InitGameInstance(factory, locationData, customizeCastle);
		}
	}
}

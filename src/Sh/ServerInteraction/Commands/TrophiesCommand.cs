/*
 * Sends trophy room requests and applies trophy state replies to the location's trophy manager.
 * Pedestal requests first look up the location's trophy room, because its id is part of the
 * payload, and send nothing when no such room exists. A state reply reinitialises the manager from
 * the full trophies info. A change reply passes only the trophies list to AddChanges and returns
 * early when there is no game or location.
 */
using Sh.Location;
using Sh.Rooms;
using Sh.Settings;

namespace Sh.ServerInteraction.Commands {
	public static class TrophiesCommand {
		public static void SendGetTrophyState() {
			ServerConnector.Instance.Send(new EmptyGameRequest(BaseRequest.Types.Type.GET_TROPHY_STATE));
		}

		/// <summary>
		/// The payload is the trophy room id, pedestal id and trophy id; the caller supplies only
		/// the last two.
		/// </summary>
		public static void SendPutTrophyOnPedestalRequest(int pedestalId, int trophyId) {
			var trophyRoom = Game.Instance.Location.Rooms.GetRoomByType(Room.Types.Type.TROPHY_ROOM);
			if (trophyRoom == null)
				return;

			var gameRequest = new ExtendedGameRequest<PutTrophyOnPedestalRequest>(BaseRequest.Types.Type.PUT_TROPHY_ON_PEDESTAL,
			                                                                      PutTrophyOnPedestalRequest.Cmd,
			                                                                      new PutTrophyOnPedestalRequest(trophyRoom.Id, pedestalId,
			                                                                                                     trophyId));
			ServerConnector.Instance.Send(gameRequest);
		}

		/// <summary>
		/// Same room lookup as the put request, but the payload holds only the room id and the
		/// pedestal id.
		/// </summary>
		public static void SendRemoveTrophyFromPedestalRequest(int pedestalId) {
			var trophyRoom = Game.Instance.Location.Rooms.GetRoomByType(Room.Types.Type.TROPHY_ROOM);
			if (trophyRoom == null)
				return;

			var gameRequest = new ExtendedGameRequest<TrophyRoomPedestalRequest>(BaseRequest.Types.Type.REMOVE_TROPHY_FROM_PEDESTAL,
			                                                                     TrophyRoomPedestalRequest.Cmd,
			                                                                     new TrophyRoomPedestalRequest(trophyRoom.Id, pedestalId));
			ServerConnector.Instance.Send(gameRequest);
		}

		public static void SendClaimAllTrophiesRequest() {
			ServerConnector.Instance.Send(new EmptyGameRequest(BaseRequest.Types.Type.CLAIM_ALL_TROPHIES_GRADES));
		}

		public static void ProcessTrophyState(BaseResponse response) {
			var trophyStateResponse = response.GetExtension(TrophyStateResponse.Cmd);
			// A null extension leaves the trophy manager untouched.
			if (trophyStateResponse != null)
				Game.Instance.Location.TrophyManager.Init(trophyStateResponse.TrophiesInfo);
		}

		public static void ProcessTrophyChanges(BaseResponse response) {
			if (Game.Instance == null || Game.Instance.Location == null)
				return;

			var trophyStateResponse = response.GetExtension(TrophyStateResponse.Cmd);
			// Only TrophiesList goes to AddChanges, whereas ProcessTrophyState passes the whole
			// TrophiesInfo to Init.
			if (trophyStateResponse != null)
				Game.Instance.Location.TrophyManager.AddChanges(trophyStateResponse.TrophiesInfo.TrophiesList);
		}

		/// <summary>
		/// Reuses the room-id-plus-pedestal payload of the remove request, with the
		/// BUY_TROPHY_PEDESTAL type.
		/// </summary>
		public static void SendBuyTrophyPedestal(int pedestalId) {
			var trophyRoom = Game.Instance.Location.Rooms.GetRoomByType(Room.Types.Type.TROPHY_ROOM);
			if (trophyRoom == null) {
				return;
			}

			var gameRequest =
				new ExtendedGameRequest<TrophyRoomPedestalRequest>(BaseRequest.Types.Type.BUY_TROPHY_PEDESTAL,
				                                                   TrophyRoomPedestalRequest.Cmd,
				                                                   new TrophyRoomPedestalRequest(trophyRoom.Id, pedestalId));
			ServerConnector.Instance.Send(gameRequest);
		}
	}
}

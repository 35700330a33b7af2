/*
 * Sends room build and upgrade requests identified by room id. Forcing a build and upgrading a
 * room go as TutorialDependedGameRequest, while the instant upgrade goes as a plain
 * ExtendedGameRequest. Forcing and instant upgrade both use ForceEntryRequest; only the force case
 * adds the remaining time.
 */
using System;
using Sh.Rooms;

namespace Sh.ServerInteraction.Commands {
	public static class UpgradeRoomCommand {
		/// <summary>
		/// diamondsToForce and leftTime travel in the payload alongside room.Id, so room must not
		/// be null.
		/// </summary>
		public static void SendForce(RoomBase room, int diamondsToForce, int leftTime) {
			GameRequest gameRequest = new TutorialDependedGameRequest<ForceEntryRequest>(BaseRequest.Types.Type.FORCE_BUILD,
			                                                                             ForceEntryRequest.Cmd,
			                                                                             new ForceEntryRequest(room.Id, diamondsToForce,
			                                                                                                   leftTime));
			ServerConnector.Instance.Send(gameRequest);
		}

		public static void Send(RoomBase room) {
			GameRequest gameRequest = new TutorialDependedGameRequest<ProcessRoomRequest>(BaseRequest.Types.Type.UPGRADE_ROOM,
			                                                                              ProcessRoomRequest.Cmd,
			                                                                              new ProcessRoomRequest(room.Id));
			ServerConnector.Instance.Send(gameRequest);
		}

		/// <summary>
		/// Takes a bare room id instead of a RoomBase, and builds ForceEntryRequest without a time
		/// value.
		/// </summary>
		public static void SendInstantGrade(int id, int diamondsToInstantGrade) {
			var gameRequest = new ExtendedGameRequest<ForceEntryRequest>(BaseRequest.Types.Type.INSTANT_UPGRADE_ROOM,
			                                                             ForceEntryRequest.Cmd,
			                                                             new ForceEntryRequest(id, diamondsToInstantGrade));
			ServerConnector.Instance.Send(gameRequest);
		}
	}
}

/*
 * Sends clan war requests and hands clan war responses to the session. The short state goes to the
 * clan wars manager; it is also what joining and cancelling return. Full map state, its changes
 * and the units at a point go to the war maps cache. Requests leave through two private Send
 * helpers. One calls a parameterless callback on any answer or error. The other hands a typed
 * answer to onResult. Nothing here checks the order in which lock, edit and complete requests are
 * sent.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Sh.ServerInteraction.Commands
{
	/// <summary>
	/// Clan war requests, and the clan war responses handed to the clan wars manager and the war
	/// maps cache. Map edits carry the map version the client knows.
	/// </summary>
	public static class ClanWarsCommands
	{
		/// <summary>
		/// All four handlers require Main.Instance.Session to be set.
		/// </summary>
		public static void ProcessShortClanWarState(BaseResponse data)
		{
			Main.Instance.Session.ClanManager.ClanWars.ProcessShortState(data.GetExtension(ShortClanWarStateResponse.Cmd));
		}

		public static void ProcessClanWarState(BaseResponse data)
		{
			Main.Instance.Session.ClanWarMaps.ProcessState(data.GetExtension(ClanWarStateResponse.Cmd));
		}

		public static void ProcessClanWarStateChanges(BaseResponse data)
		{
			Main.Instance.Session.ClanWarMaps.ProcessStateChanges(data.GetExtension(ClanWarStateChangesResponse.Cmd));
		}

		public static void ProcessUnitsForPoint(BaseResponse data)
		{
			Main.Instance.Session.ClanWarMaps.ProcessUnitsInPoint(data.GetExtension(ClanWarSquadUnitsInPointResponse.Cmd));
		}

		/// <summary>
		/// The callback gets no data; it only signals that the request finished, well or badly.
		/// </summary>
		public static void RequestShortState(Action onAnyResponse)
		{
			Send(new EmptyGameRequest(BaseRequest.Types.Type.GET_SHORT_CLAN_WAR_STATE), onAnyResponse);
		}

		/// <summary>
		/// Joining and cancelling both expect a ShortClanWarStateResponse, handed straight to
		/// onResult.
		/// </summary>
		public static void SendJoinClanWars(Action<ShortClanWarStateResponse> onResult)
		{
			Send(new EmptyGameRequest(BaseRequest.Types.Type.JOIN_CLAN_WARS), ShortClanWarStateResponse.Cmd, onResult);
		}

		public static void SendCancelClanWars(Action<ShortClanWarStateResponse> onResult)
		{
			Send(new EmptyGameRequest(BaseRequest.Types.Type.CANCEL_JOINING_CLAN_WARS), ShortClanWarStateResponse.Cmd, onResult);
		}

		/// <summary>
		/// This request and the next three set no delegate at all.
		/// </summary>
		public static void RequestClanWarMap(long clanWarId)
		{
			ServerConnector.Instance.Send(new ExtendedGameRequest<GetClanWarStateRequest>(BaseRequest.Types.Type.GET_CLAN_WAR_STATE,
				GetClanWarStateRequest.Cmd, new GetClanWarStateRequest(clanWarId)));
		}

		public static void RequestClanWarChanges(long clanWarId, int version)
		{
			ServerConnector.Instance.Send(new ExtendedGameRequest<GetClanWarStateChangesRequest>(BaseRequest.Types.Type.GET_CLAN_WAR_CHANGES,
				GetClanWarStateChangesRequest.Cmd, new GetClanWarStateChangesRequest(clanWarId, version)));
		}

		public static void RequestUnitsForPoint(long clanWarId, int pointId)
		{
			ServerConnector.Instance.Send(new ExtendedGameRequest<GetClanWarSquadUnitsInPointRequest>(BaseRequest.Types.Type.GET_CLAN_WAR_SQUAD_UNITS_IN_POINT,
				GetClanWarSquadUnitsInPointRequest.Cmd, new GetClanWarSquadUnitsInPointRequest(clanWarId, pointId)));
		}

		/// <summary>
		/// Only the point id identifies the target; no war id is sent, unlike the three requests
		/// above.
		/// </summary>
		public static void ChangeMessage(int pointId, string message, int version)
		{
			ServerConnector.Instance.Send(new ExtendedGameRequest<ChangeClanWarPointMessageRequest>(BaseRequest.Types.Type.CHANGE_CLAN_WAR_POINT_MESSAGE,
				ChangeClanWarPointMessageRequest.Cmd, new ChangeClanWarPointMessageRequest(pointId, message, version)));
		}

		/// <summary>
		/// Expects the answer as a ClanWarStateChangesResponse, like the place and remove requests.
		/// </summary>
		public static void RequestLockClanWarMap(int version, Action<ClanWarStateChangesResponse> onResult)
		{
			Send(LockRequest(version), ClanWarStateChangesResponse.Cmd, onResult);
		}

		/// <summary>
		/// Locking again keeps the lock of an editor who is still editing.
		/// </summary>
		public static void RequestProlongLockClanWarMap(int version, Action onAnyResponse)
		{
			Send(LockRequest(version), onAnyResponse);
		}

		/// <summary>
		/// Both lock methods send this identical request; they differ only in how the answer is
		/// taken.
		/// </summary>
		private static GameRequest LockRequest(int version)
		{
			return new ExtendedGameRequest<LockClanWarMapRequest>(BaseRequest.Types.Type.LOCK_CLAN_WAR_MAP,
				LockClanWarMapRequest.Cmd, new LockClanWarMapRequest(version));
		}

		public static void RequestPlaceClanWarSquad(int pointId, int slotIndex, int version, IList<int> unitIds, Action<ClanWarStateChangesResponse> onResult)
		{
			Send(new ExtendedGameRequest<PlaceClanWarSquadRequest>(BaseRequest.Types.Type.PLACE_CLAN_WAR_SQUAD,
				PlaceClanWarSquadRequest.Cmd, new PlaceClanWarSquadRequest(pointId, slotIndex, version, unitIds)), ClanWarStateChangesResponse.Cmd, onResult);
		}

		/// <summary>
		/// Version comes first in the parameters, but the request is built as pointId, slotIndex,
		/// version.
		/// </summary>
		public static void RequestMoveClanWarSquad(int version, int pointId, int slotIndex, Action onAnyResponse)
		{
			Send(new ExtendedGameRequest<MoveClanWarSquadRequest>(BaseRequest.Types.Type.MOVE_CLAN_WAR_SQUAD,
				MoveClanWarSquadRequest.Cmd, new MoveClanWarSquadRequest(pointId, slotIndex, version)), onAnyResponse);
		}

		/// <summary>
		/// Here version comes after unitIds in the parameters and before them in the request.
		/// </summary>
		public static void RequestReplaceSquad(int fromPointId, int fromSlotIndex, int toPointId, int toSlotIndex, IList<int> unitIds, int version, Action onAnyResponse)
		{
			Send(new ExtendedGameRequest<ReplaceClanWarSquadRequest>(BaseRequest.Types.Type.REPLACE_CLAN_WAR_SQUAD,
				ReplaceClanWarSquadRequest.Cmd, new ReplaceClanWarSquadRequest(fromPointId, fromSlotIndex, toPointId, toSlotIndex, version, unitIds)), onAnyResponse);
		}

		/// <summary>
		/// The request carries only the version, with no point or slot.
		/// </summary>
		public static void RequestRemoveSquad(int version, Action<ClanWarStateChangesResponse> onResult)
		{
			Send(new ExtendedGameRequest<RemoveClanWarSquadRequest>(BaseRequest.Types.Type.REMOVE_CLAN_WAR_SQUAD,
				RemoveClanWarSquadRequest.Cmd, new RemoveClanWarSquadRequest(version)), ClanWarStateChangesResponse.Cmd, onResult);
		}

		/// <summary>
		/// placedSquads and removedSquads go to the server as one batch, with no version.
		/// </summary>
		public static void RequestCompleteEditing(IList<CompleteEditingClanWarMapRequest.Types.EditedClanWarSquad> placedSquads, IList<int> removedSquads, Action onAnyResponse)
		{
			Send(new ExtendedGameRequest<CompleteEditingClanWarMapRequest>(BaseRequest.Types.Type.COMPLETE_EDITIING_CLAN_WAR_MAP,
				CompleteEditingClanWarMapRequest.Cmd, new CompleteEditingClanWarMapRequest(placedSquads, removedSquads)), onAnyResponse);
		}

		public static void RequestCancelEditing(Action onAnyResponse)
		{
			Send(new EmptyGameRequest(BaseRequest.Types.Type.CANCEL_EDITING_CLAN_WAR_MAP), onAnyResponse);
		}

		private static void Send(GameRequest request, Action onAnyResponse)
		{
			if (onAnyResponse != null)
			{
				// Success and error call the same callback, so the caller cannot tell them apart.
				// With a null callback no delegate is set at all.
				request.SetAnyResponseCompleteDelegate(response => onAnyResponse(), error => onAnyResponse());
			}
			ServerConnector.Instance.Send(request);
		}

		/// <summary>
		/// onResult gets the typed answer; the connector's default handlers deal with any other.
		/// </summary>
		private static void Send<TResponse>(GameRequest request, GeneratedExtensionLite<BaseResponse, TResponse> extension, Action<TResponse> onResult)
			where TResponse : IMessageLite
		{
			// Only an empty lambda is supplied for errors, and the last argument is null.
			request.SetCustomCompleteDelegate(extension, onResult, error => { }, null);
			ServerConnector.Instance.Send(request);
		}
	}
}

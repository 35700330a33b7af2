/*
 * Applies voting data from the server to the session and sends a player's vote. Vote attaches the
 * caller's success callback and a shared error handler that only logs the message as a warning.
 */
using System;
using Sh.Utils.Log;

namespace Sh.ServerInteraction {
	public static class VoteCommands {
		public static void ProcessVotingResponce(BaseResponse response) {
			var votingsResponse = response.GetExtension(VotingsResponse.Cmd);
			Main.Instance.Session.Vote.ProcessFromResponse(votingsResponse);
		}


		public static void Vote(int id, int voteResult, Action<BaseResponse> onSuccess) {
			var gameRequest = new ExtendedGameRequest<VoteRequest>(BaseRequest.Types.Type.VOTE, VoteRequest.Cmd,
			                                                       new VoteRequest(id, voteResult));
			gameRequest.SetAnyResponseCompleteDelegate(onSuccess, OnError);
			ServerConnector.Instance.Send(gameRequest);
		}

		private static void OnError(string errorMsg) {
			Logger.Warning(errorMsg);
		}
	}
}

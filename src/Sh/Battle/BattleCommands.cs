using System;
using Sh.ServerInteraction;
using Sh.Utils.Log;

namespace Sh.Battle
{
	/// <summary>
	/// Builds and sends the battle requests: attacking a travel or portal point, revenge, the
	/// result of a battle computed here, the player's abilities during a synced battle and
	/// replays; and handles the battle responses that InitializationTask registers. A replay
	/// response always starts the replay through its handler, whichever request asked for it.
	/// </summary>
	public static class BattleCommands
	{
		private const string NoReplayLid = "LID.AttackLog.Replay.Not.Exists";

		/// <summary>
		/// A PvE point is attacked as such; a PvP point of the travel map attacks the player on it.
		/// </summary>
		public static void TravelPointRequest(int pointId, BattleTaskType taskType, Action<BaseResponse> onResponse,
			Action<string> onError)
		{
			var requestType = taskType == BattleTaskType.Pvp
				? BaseRequest.Types.Type.ATTACK_PLAYER
				: BaseRequest.Types.Type.ATTACK_PVE_POINT;
			var request = new ExtendedGameRequest<ServerInteraction.TravelPointRequest>(requestType, ServerInteraction.TravelPointRequest.Cmd,
				new ServerInteraction.TravelPointRequest(pointId));
			request.SetAnyResponseCompleteDelegate(onResponse, onError);
			ServerConnector.Instance.Send(request);
		}

		public static void PortalLevelRequest(int level, Action<BaseResponse> onResponse, Action<string> onError)
		{
			var request = new ExtendedGameRequest<ServerInteraction.PortalLevelRequest>(BaseRequest.Types.Type.ATTACK_PORTAL_LEVEL,
				ServerInteraction.PortalLevelRequest.Cmd, new ServerInteraction.PortalLevelRequest(level));
			request.SetAnyResponseCompleteDelegate(onResponse, onError);
			ServerConnector.Instance.Send(request);
		}

		/// <summary>
		/// As for the crusade result, the battle result is kept out of the release log.
		/// </summary>
		public static void SendBattleResult(ClientBattleResult battleResult, Action<BaseResponse> onSuccess, Action<string> onError)
		{
			var request = new ExtendedGameRequest<BattleResultRequest>(BaseRequest.Types.Type.BATTLE_RESULT, BattleResultRequest.Cmd,
				new BattleResultRequest(battleResult));
			request.SetAnyResponseCompleteDelegate(onSuccess, onError);
			request.SetReleaseLogDisabled();
			ServerConnector.Instance.Send(request);
		}

		/// <summary>
		/// Tells the server of an ability the player used at the given battle time, so it can
		/// replay the battle the same way.
		/// </summary>
		public static void SendUsePlayerAbilityRequest(int objectAbilityId, int objectId, double time)
		{
			var request = new ExtendedGameRequest<UsePlayerAbilityRequest>(BaseRequest.Types.Type.USE_PLAYER_ABILITY_IN_BATTLE,
				UsePlayerAbilityRequest.Cmd, new UsePlayerAbilityRequest(objectId, objectAbilityId, (float)time));
			ServerConnector.Instance.Send(request);
		}

		public static void SendAttackRevenge(int revengedBattleStartTime, int playerId, Action<BaseResponse> onResponse,
			Action<string> onError)
		{
			var request = new ExtendedGameRequest<RevengeBattleRequest>(BaseRequest.Types.Type.ATTACK_REVENGE_REQUEST,
				RevengeBattleRequest.Cmd, new RevengeBattleRequest(revengedBattleStartTime, playerId));
			request.SetAnyResponseCompleteDelegate(onResponse, onError);
			ServerConnector.Instance.Send(request);
		}

		/// <summary>
		/// The scouted location comes back as SCOUT_REVENGE_RESPONSE, which its registered handler
		/// shows.
		/// </summary>
		public static void SendScoutRevenge(int revengedBattleStartTime, int playerId)
		{
			var request = new ExtendedGameRequest<RevengeBattleRequest>(BaseRequest.Types.Type.SCOUT_REVENGE_REQUEST,
				RevengeBattleRequest.Cmd, new RevengeBattleRequest(revengedBattleStartTime, playerId));
			ServerConnector.Instance.Send(request);
		}

		public static void SendGetReplayWithDefaultErrorMessage(long replayId)
		{
			SendGetReplay(replayId, ShowDefaultNoReplayMessage);
		}

		public static void SendGetReplayWithCustomErrorHandler(long replayId, Action onError)
		{
			SendGetReplay(replayId, onError);
		}

		/// <summary>
		/// The loading screen stays up into the replay's own loading; an error takes it down.
		/// </summary>
		public static void SendGetReplayWithLoadingScreen(long replayId)
		{
			Main.Instance.SceneController.ShowLoadingScene();
			SendGetReplay(replayId, () =>
			{
				Main.Instance.SceneController.HideLoadingScreen();
				ShowDefaultNoReplayMessage();
			});
		}

		private static void SendGetReplay(long replayId, Action onError)
		{
			var request = new ExtendedGameRequest<GetBattleReplayRequest>(BaseRequest.Types.Type.GET_BATTLE_REPLAY,
				GetBattleReplayRequest.Cmd, new GetBattleReplayRequest(replayId));
			request.SetAnyResponseCompleteDelegate(null, error =>
			{
				Logger.Warning("BattleCommands.SendGetReplay error: " + error);
				if (onError != null)
					onError();
			});
			ServerConnector.Instance.Send(request);
		}

		public static void ShowDefaultNoReplayMessage()
		{
			Main.Instance.GuiManager.ShowMessage(Localization.Get(NoReplayLid));
		}

		/// <summary>
		/// BATTLE_REPLAY: the replay is played offline and never recorded as the last result.
		/// </summary>
		public static void ProcessReplayResponse(BaseResponse response)
		{
			var replayResponse = response.GetExtension(BattleReplayResponse.Cmd);
			if (replayResponse == null || !replayResponse.HasReplay)
			{
				Main.Instance.SceneController.HideLoadingScreen();
				ShowDefaultNoReplayMessage();
				return;
			}

			Main.Instance.SceneController.GoToBattle(BattleData.CreateForReplay(replayResponse.Replay), ResourcesCollection.CreateEmpty());
		}

		/// <summary>
		/// TUTORIAL_BATTLE answers START_TUTORIAL_BATTLE with the battle to fight: it is computed
		/// here, offline, like the other custom battles.
		/// </summary>
		public static void ProcessTutorialBattle(BaseResponse response)
		{
			var attackResult = response.GetExtension(AttackResultResponse.Cmd);
			if (attackResult == null)
			{
				Logger.Error("BattleCommands.ProcessTutorialBattle no battle in response " + response.Type);
				return;
			}

			Main.Instance.SceneController.GoToBattle(BattleData.CreateWithInitialStateOffline(attackResult.Battle),
				ResourcesCollection.CreateEmpty());
		}
	}
}

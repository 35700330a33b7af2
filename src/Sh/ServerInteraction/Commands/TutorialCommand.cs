/*
 * Sends tutorial progress to the server and applies tutorial state, step rewards and assistant
 * states from its replies. A static flag marks that a step reward is expected:
 * WaitTutorialStepReward sets it and ProcessTutorialStepReward clears it. Changed assistants are
 * collected in a static list through AddAssistantCandidateToSend. SendTutorialAssistantsChanges
 * then converts them to proto entries, clears their change flags, empties the list and sends them
 * all in one request.
 */
using System.Collections.Generic;
using Sh.Location;
using Sh.Tutorial.Assistant;

namespace Sh.ServerInteraction.Commands {
	public static class TutorialCommand {
		/// <summary>
		/// Holds each assistant at most once, and only assistants that had changes when added; it
		/// is emptied on every send.
		/// </summary>
		private static readonly List<AssistantEntity> AssistantCandidatesToSend = new List<AssistantEntity>();


		/// <summary>
		/// True from WaitTutorialStepReward until the next step reward reply, even when that reply
		/// is then ignored.
		/// </summary>
		private static bool _waitTutorialStepReward;

		public static void WaitTutorialStepReward() {
			_waitTutorialStepReward = true;
		}


		public static bool IsTutorialStepRewardWaiting() {
			return _waitTutorialStepReward;
		}


		public static void SetTutorialStep(int tutorialId, int stepId) {
			GameRequest gameRequest = new ExtendedGameRequest<SetTutorialStepRequest>(BaseRequest.Types.Type.SET_TUTORIAL_STEP,
			                                                                          SetTutorialStepRequest.Cmd,
			                                                                          new SetTutorialStepRequest(tutorialId, stepId));
			ServerConnector.Instance.Send(gameRequest);
		}


		public static void ProcessTutorialState(BaseResponse response) {
			var tutorialState = response.GetExtension(TutorialStateResponse.Cmd);
			Main.Instance.Session.Tutorial.InitFromResponse(tutorialState);
		}


		public static void ProcessTutorialStepReward(BaseResponse response) {
			// The flag is cleared before the location check, so a reward reply outside the
			// player's own normal location still ends the wait but grants nothing.
			_waitTutorialStepReward = false;

			if (Game.IsNotOurNormalLocation()) {
				return;
			}

			var tutorialReward = response.GetExtension(TutorialStepRewardResponse.Cmd);
			RewardsManager.GiveWithoutCheck(tutorialReward.RewardsList);
		}

		public static void ClearAssistantCandidatesToSend() {
			AssistantCandidatesToSend.Clear();
		}


		public static void AddAssistantCandidateToSend(AssistantEntity assistant) {
			// Duplicates and unchanged assistants are skipped, so adding the same changed
			// assistant twice yields one entry.
			if (AssistantCandidatesToSend.Contains(assistant) || !assistant.HasChanges())
				return;

			AssistantCandidatesToSend.Add(assistant);
		}


		/// <summary>
		/// After this call each collected assistant has its change flag cleared and the list is
		/// empty, so a second call returns an empty list.
		/// </summary>
		private static List<TutorialAssistantEntry> ConvertSendAssistantCandidatesToProtoOnce() {
			var list = new List<TutorialAssistantEntry>();
			foreach (var c in AssistantCandidatesToSend) {
				list.Add(c.ToProto());
				c.ClearChangesFlag();
			}

			ClearAssistantCandidatesToSend();
			return list;
		}


		public static void ProcessTutorialAssistantsState(BaseResponse response) {
			var tutorialAssistantsStateResponse = response.GetExtension(TutorialAssistantsStateResponse.Cmd);
			Main.Instance.Session.Tutorial.InitTutorialAssistantsState(tutorialAssistantsStateResponse.AssistantsList);
		}


		public static void SendTutorialAssistantsChanges() {
			// With no collected assistants, no request is sent at all.
			if (AssistantCandidatesToSend.Count == 0) {
				return;
			}

			var gameRequest = new ExtendedGameRequest<ChangeTutorialAssistantsRequest>(BaseRequest.Types.Type.CHANGE_TUTORIAL_ASSISTANTS,
			                                                                           ChangeTutorialAssistantsRequest.Cmd,
			                                                                           new ChangeTutorialAssistantsRequest(ConvertSendAssistantCandidatesToProtoOnce()));
			ServerConnector.Instance.Send(gameRequest);
		}
	}
}

/*
 * Starts a tourney battle for a participant and phase, then opens a precalculated battle view. The
 * server may answer with a full tourney battle, which is shown at once. It may instead send an
 * attack result, which is fought out locally with BattleCalculator and sent back. The reply to
 * that upload goes through the same handler, with attack results no longer accepted. Along this
 * path progress rises 0.1, 0.5, 0.75, 1.
 */
using System.Collections;
using BattleEmulation;
using Sh.Loading.Tasks;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Utils.Log;

namespace Sh.Battle.LoadingTasks
{
	public class GoToTourneyBattleTask : GoToBattleTask
	{
		private readonly int _participantId;
		private readonly int _phaseNumber;

		public GoToTourneyBattleTask(int participantId, int phaseNumber)
		{
			_participantId = participantId;
			_phaseNumber = phaseNumber;
		}

		protected override void Perform()
		{
			StartCoroutine(Work());
		}

		public override bool IsTimeCrucial()
		{
			return false;
		}

		private IEnumerator Work()
		{
			SetProgress(0.1f);
			yield return null;

			// The true flag lets the first reply be an attack result that triggers local
			// calculation.
			TourneyCommands.Attack(_participantId, _phaseNumber,
				response => OnServerResponse(response, true),
				error => OnRequestError("TourneyCommands.Attack", error));

			SetProgress(0.5f);
		}

		private static void OnRequestError(string source, string error)
		{
			Logger.ErrorFormat("GoToTourneyBattleTask.OnRequestError: {0} : {1}", source, error);
		}

		private void OnServerResponse(BaseResponse response, bool shouldProcessAttackResult)
		{
			// Checks run in order: tourney battle, then attack result (first reply only), then
			// failed attack, which is only logged. An ERROR reply is ignored, and anything else is
			// critical, including an attack result sent in reply to the upload.
			if (response.Type == BaseResponse.Types.Type.TOURNEY_BATTLE)
			{
				ProcessFullResponse(response);
			}
			else if (shouldProcessAttackResult && response.Type == BaseResponse.Types.Type.ATTACK_RESULT)
			{
				ProcessAttackResult(response);
			}
			else if (response.Type == BaseResponse.Types.Type.ATTACK_FAILED)
			{
				Logger.Warning("GoToTourneyBattleTask.ATTACK_FAILED response");
			}
			else if (response.Type != BaseResponse.Types.Type.ERROR)
			{
				ErrorHandler.CriticalError(
					ErrorType.TourneyBattleError,
					"GoToTourneyBattleTask.OnServerResponse unexpected response " + response.Type);
			}
		}

		private void ProcessAttackResult(BaseResponse response)
		{
			SetProgress(0.75f);

			AttackResultResponse attackResult = response.GetExtension(AttackResultResponse.Cmd);
			// The fight is computed on the client from the attack result's battle and the game's
			// battle data, and only its result is uploaded.
			BattleCalculator calculator = BattleCalculator.InitBattleCalculator(attackResult.Battle, DataHelper.BattleDataProvider);
			calculator.AutoCalculateFight();

			BattleCommands.SendBattleResult(
				calculator.GetBattleResult(),
				baseResponse => OnServerResponse(baseResponse, false),
				error => OnRequestError("ProcessAttackResult", error));
		}

		private void ProcessFullResponse(BaseResponse response)
		{
			SetProgress(1f);

			TourneyBattleResponse tourneyBattleResponse = response.GetExtension(TourneyBattleResponse.Cmd);
			// The view is built from the server's battle result rather than an initial state, with
			// no travel price.
			Main.Instance.SceneController.GoToBattle(BattleData.CreateForPrecalculatedBattle(tourneyBattleResponse.BattleResult), ResourcesCollection.CreateEmpty());
			Finished();
		}
	}
}

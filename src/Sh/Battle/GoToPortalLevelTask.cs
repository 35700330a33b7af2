/*
 * Asks the server to start a battle on a portal level and, when an attack result comes back, hands
 * that battle and the travel price to the scene controller. Perform starts a coroutine that
 * reports progress, waits one frame and sends the request. The outcome then arrives through
 * OnResponse or OnError.
 */
using System.Collections;
using Sh.Loading.Tasks;
using Sh.ServerInteraction;
using Sh.Utils.Log;

namespace Sh.Battle
{
	public class GoToPortalLevelTask : GoToBattleTask
	{
		private readonly int _level;
		private readonly ResourcesCollection _travelPrice;

		public GoToPortalLevelTask(int level, ResourcesCollection travelPrice)
		{
			_level = level;
			_travelPrice = travelPrice;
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

			// The request is asynchronous, so progress reaches 0.5 right after sending and before
			// any reply.
			BattleCommands.PortalLevelRequest(_level, OnResponse, OnError);

			SetProgress(0.5f);
		}

		private void OnError(string error)
		{
			Logger.Error("GoToPortalLevelTask.OnError: " + error);
		}

		private void OnResponse(BaseResponse response)
		{
			// A failed attack ends the task without changing scene.
			if (response.Type == BaseResponse.Types.Type.ATTACK_FAILED)
			{
				Finished();
				return;
			}

			AttackResultResponse battleResponse = response.GetExtension(AttackResultResponse.Cmd);

			if (battleResponse == null)
			{
				ErrorHandler.CriticalError(ErrorType.GoToPveError, "GoToTravelPointTask: unexpected response " + response.Type);
				return;
			}

			// The travel price given at construction is passed on unchanged together with the new
			// battle.
			Main.Instance.SceneController.GoToBattle(BattleData.CreateWithInitialState(battleResponse.Battle), _travelPrice);
			Finished();
		}
	}
}

/*
 * Waits one frame after setting progress to 0.1, then asks the server for the travel point's PvE
 * battle and sets progress to 0.5. The response callback decides the outcome. A reply carrying an
 * attack result starts the battle with the travel price and finishes the task. A reply without one
 * raises a critical error. An error callback is only logged.
 */
using System.Collections;
using Sh.Battle;
using Sh.ServerInteraction;
using Sh.Utils.Log;

namespace Sh.Loading.Tasks
{
    /// <summary>
    /// Requests the battle of a travel map point and enters it, charging the given travel price.
    /// </summary>
    public class GoToTravelPointTask : GoToBattleTask
    {
        private readonly int _pointId;
        private readonly ResourcesCollection _travelPrice;
        private readonly bool _isTimeCrucial;

        public GoToTravelPointTask(int pointId, ResourcesCollection travelPrice, bool isTimeCrucial)
        {
            _pointId = pointId;
            _travelPrice = travelPrice;
            _isTimeCrucial = isTimeCrucial;
        }

        public override bool IsTimeCrucial()
        {
            return _isTimeCrucial;
        }

        protected override void Perform()
        {
            StartCoroutine(Work());
        }

        private IEnumerator Work()
        {
            SetProgress(0.1f);
            yield return null;
            // The request is sent after a one-frame yield, so the 0.1 progress can be drawn before
            // the request goes out.
            BattleCommands.TravelPointRequest(_pointId, BattleTaskType.Pve, OnResponse, OnError);
            SetProgress(0.5f);
        }

        private void OnError(string error)
        {
            Logger.Error("GoToTravelPointTask.OnError: " + error);
        }

        private void OnResponse(BaseResponse response)
        {
            // A failed attack finishes the task without entering a battle.
            if (response.Type == BaseResponse.Types.Type.ATTACK_FAILED)
            {
                Finished();
                return;
            }
            AttackResultResponse battleResponse = response.GetExtension(AttackResultResponse.Cmd);
            // A reply of another type that carries no attack result is treated as a critical error
            // rather than a quiet finish.
            if (battleResponse == null)
            {
                ErrorHandler.CriticalError(ErrorType.GoToPveError, "GoToTravelPointTask: unexpected response " + response.Type);
                return;
            }
            // The travel price is passed along with the battle data to the scene controller.
            Main.Instance.SceneController.GoToBattle(BattleData.CreateWithInitialState(battleResponse.Battle), _travelPrice);
            Finished();
        }
    }
}

/*
 * Polls the server for a coop battle result at a map point and, once it arrives, enters the battle
 * replay. Each round sends one request, waits frame by frame until HandleResponse clears
 * _waitForResponse, then pauses two seconds. The loop ends when Complete or Error sets _completed,
 * and only then does the task finish.
 */
using System.Collections;
using Sh.Coop.BattleMap;
using Sh.Coop.BattleMap.History;
using Sh.Coop.BattleMap.Points;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using UnityEngine;

namespace Sh
{
    public class GoToCoopBattleTask : LoadingBaseTask
    {
        private const float PingIntervalSeconds = 2f;

        private readonly ICoopBattleMap _battleMap;
        private readonly ICoopBattlePoint _point;

        private bool _waitForResponse = false;
        private bool _completed = false;

        public GoToCoopBattleTask(ICoopBattleMap battleMap, ICoopBattlePoint point)
        {
            _point = point;
            _battleMap = battleMap;
        }

        protected override void Perform()
        {
            StartCoroutine(Work());
        }

        private IEnumerator Work()
        {
            while (!_completed)
            {
                CoopCommands.SendGetCoopBattleResult(_point.GetId(), HandleResponse);
                _waitForResponse = true;
                while (_waitForResponse)
                {
                    yield return null;
                }

                yield return new WaitForSeconds(PingIntervalSeconds);
            }
            Finished();
        }
        /// <summary>
        /// A null response, a response with no result, or a replay with null or zero turns all
        /// count as empty, so Complete treats them as an error.
        /// </summary>
        private static bool IsEmptyReplay(CoopBattleResultResponse response)
        {
            return response == null || !response.HasResult || response.Result.Replay.TurnsList == null || response.Result.Replay.TurnsList.Count == 0;
        }

        private void Error()
        {
            ErrorHandler.CriticalError(ErrorType.CoopBattleError, "CoopBattleResultResponse: CriticalError");
            _completed = true;
        }

        private void Complete(CoopBattleResultResponse response)
        {
            if (IsEmptyReplay(response))
            {
                Error();
                return;
            }

            // The history version is recorded before the scene change so that this frame counts as
            // completed.
            CoopHistoryLocalStorage.MarkFrameCompleted(response.Result.HistoryVersion);
            _battleMap.Ping(_point);
            Main.Instance.SceneController.GoToBattle(Battle.BattleData.CreateForPrecalculatedBattle(response.Result.Replay), ResourcesCollection.CreateEmpty());
            _completed = true;
        }

        private void HandleResponse(CoopBattleResultResponse response)
        {
            // A missing response or an ERROR status (no history record) ends polling with a critical error.
            if (response == null || response.Status == CoopBattleResultResponse.Types.Status.ERROR)
            {
                Error();
            }

            // Only SUCCESS completes; any status other than SUCCESS and ERROR leaves _completed
            // false, so the loop sends another request after the pause.
            if (response != null && response.Status == CoopBattleResultResponse.Types.Status.SUCCESS)
            {
                Complete(response);
            }

            // This is cleared for every reply so the waiting loop in Work can move on.
            _waitForResponse = false;
        }
    }
}

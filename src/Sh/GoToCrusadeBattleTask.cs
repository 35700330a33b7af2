/*
 * Starts a crusade battle on the server and, on an attack result, prepares and enters it. Work
 * reports early progress and sends the request. OnResponse builds BattleData from the result and
 * runs a nested sequence that preloads battle graphics, optionally loads next-wave skeletons,
 * closes open dialogs and starts the battle. This task finishes when that sequence calls
 * OnBattleReady, and an ATTACK_FAILED reply finishes it at once without a battle.
 */
using System.Collections;
using System.Collections.Generic;
using Sh.Animations;
using Sh.Battle;
using Sh.Battle.LoadingTasks;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;
using Spine;
using Spine.Unity;
using BattleUnit = Sh.ServerInteraction.BattleUnit;

namespace Sh
{
    public class GoToCrusadeBattleTask : LoadingBaseTask
    {
        private readonly IMutableScreenManager _screenManager;
        private readonly IBattleSceneProvider _battleScene;
        private readonly IList<BattleUnit> _nextWaveUnits;

        public GoToCrusadeBattleTask(IMutableScreenManager screenManager, IBattleSceneProvider battleScene, IList<BattleUnit> nextWaveUnits)
        {
            _screenManager = screenManager;
            _battleScene = battleScene;
            _nextWaveUnits = nextWaveUnits;
        }

        protected override void Perform()
        {
            StartCoroutine(Work());
        }

        private IEnumerator Work()
        {
            SetProgress(0.1f);
            yield return null;

            CrusadeCommands.StartCrusadeBattle(OnResponse, OnError);
            SetProgress(0.2f);
        }

        private void OnError(string error)
        {
            Logger.Error("GoToCrusadeBattleTask.OnError: " + error);
        }

        private void OnResponse(BaseResponse response)
        {
            // A failed attack ends the task with no battle; any other reply must carry an
            // AttackResultResponse, or it becomes a critical error and the task stays unfinished.
            if (response.Type == BaseResponse.Types.Type.ATTACK_FAILED)
            {
                Finished();
                return;
            }

            AttackResultResponse result = response.GetExtension(AttackResultResponse.Cmd);
            if (result == null)
            {
                ErrorHandler.CriticalError(ErrorType.GoToPvpError, "GoToCrusadeBattleTask: unexpected response " + response.Type);
                return;
            }

            BattleData data = BattleData.CreateWithInitialState(result.Battle);

            SequencedTasksCollection tasks = new SequencedTasksCollection(true);
            tasks.AddTask(new PreloadBattleGraphicsTask(data), 1f);
            // Next-wave preloading is skipped when no units were given.
            if (_nextWaveUnits != null)
            {
                tasks.AddTask(new PreloadNextWaveSkeletonsTask(_nextWaveUnits), 1f);
            }
            tasks.AddTask(new PrepareCrusadeBattleTask(), 0f);
            tasks.AddTask(new StartBattleTask(data, _screenManager, _battleScene, ResourcesCollection.CreateEmpty()), 0f);
            // The second callback passed to Start is empty; only the first one, OnBattleReady,
            // finishes this task.
            tasks.Start(OnBattleReady, delegate { });
        }

        private void OnBattleReady()
        {
            Finished();
        }

        private class PrepareCrusadeBattleTask : LoadingBaseTask
        {
            protected override void Perform()
            {
                Main.Instance.GuiManager.CloseActiveDialogs();
                Finished();
            }
        }

        private class PreloadNextWaveSkeletonsTask : LoadingBaseTask
        {
            private readonly IList<BattleUnit> _units;

            public PreloadNextWaveSkeletonsTask(IList<BattleUnit> units)
            {
                _units = units;
            }

            /// <summary>
            /// Loads Spine skeleton data ahead of time for each next-wave unit that names a
            /// skeleton; units with a null or empty skeleton name are skipped.
            /// </summary>
            protected override void Perform()
            {
                foreach(BattleUnit unit in _units)
                {
                    if (!string.IsNullOrEmpty(unit.Skeleton))
                    {
                        SkeletonDataAsset skeleton = AnimationUtils.GetSkeleton(unit.Skeleton);
                        skeleton.GetSkeletonData(false);
                    }
                }
                Finished();
            }
        }
    }
}

/*
 * Loads the battle scene and starts a battle on it, either a fresh one from an initial state or a
 * replay of a stored result. After the scene switch it reuses an existing graphics loader, or
 * creates one and waits for its callback. OnGraphicsLoaded then preloads skeletons and effects,
 * replaces any previous BattleTaskController with a new one and queues a DisplayBattleTask. When
 * that task reports back, a live result is sent to the server (or built locally in debug mode),
 * and FinishBattle queues the result screen, a wait and the end task before marking this task
 * finished. Static helpers abort the running battle or restart it as a replay on the scene that is
 * already loaded.
 */
using System.Collections;
using System.Linq;
using Sh.Utils.Log;
using Sh.Animations;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.VisualEffects;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Sh.Battle
{
    public class LoadBattleTask : LoadingBaseTask
    {
        private static readonly string BattleSceneName = "Battle";

        private readonly BattleInitialState _initialState;
        /// <summary>
        /// A non-null value marks replay mode and selects which DisplayBattleTask constructor and
        /// completion callback are used.
        /// </summary>
        private readonly BattleResult _battleResult;
        private BattleTaskController _controller;
        private BattlefieldGraphicLoader _graphicsLoader;
        /// <summary>
        /// When true, the result is built locally and never sent to the server.
        /// </summary>
        private bool _debug;

        public LoadBattleTask(BattleInitialState initialState, bool debug = false)
        {
            _initialState = initialState;
            _debug = debug;
        }

        public LoadBattleTask(BattleResult battleResult)
        {
            _battleResult = battleResult;
            _initialState = _battleResult.InitialState;
        }

        public static void AbortCurrentBattle()
        {
            var controller = Object.FindObjectOfType<BattleTaskController>();
            if (controller != null)
            {
                controller.AbortCurrentBattle();
            }
        }

        /// <summary>
        /// Skips Perform and the scene switch: it reuses the controller and graphics loader found
        /// in the scene, so OnGraphicsLoaded destroys the old controller and starts a replay. The
        /// battle scene must already be loaded, otherwise OnGraphicsLoaded throws.
        /// </summary>
        public static void RestartCurrentBattle(BattleResult battleResult)
        {
            var restartTask = new LoadBattleTask(battleResult);
            restartTask._controller = Object.FindObjectOfType<BattleTaskController>();
            restartTask._graphicsLoader = FindExistingGraphicsLoader();
            restartTask.OnGraphicsLoaded();
        }

        protected override void Perform()
        {
            StartCoroutine(Start());
        }
        
        private IEnumerator Start()
        {
            // The loader and root objects are looked up only after the scene switch has completed.
            yield return Main.Instance.SceneController.SwitchScene(BattleSceneName);

            _graphicsLoader = FindExistingGraphicsLoader();
            // When a loader already exists, the graphics are treated as loaded and setup runs at
            // once.
            if (_graphicsLoader == null)
            {
                _graphicsLoader = GetRootObject().AddComponent<BattlefieldGraphicLoader>();
                // With a travel point, the background and point type come from the travel point
                // data. Otherwise the state's background id is used with the PVE type and the
                // tutorial callback, which also sets UI visibility.
                if (_initialState.HasTravelPointId)
                {
                    var travelPoint = DataHelper.GetTravelPointById(_initialState.TravelPointId);
                    _graphicsLoader.Init(travelPoint.BattleBackground, 
                                         OnGraphicsLoaded, 
                                         SetProgress, 
                                         travelPoint.PointType);
                }
                else
                {
                    _graphicsLoader.Init(_initialState.BackgroundId, 
                                         OnFirstTutorialBattleLoaded, 
                                         SetProgress, 
                                         TravelPoint.Types.Type.PVE);
                }   
            }
            else
            {
                OnGraphicsLoaded();
            }
        }

        private static BattlefieldGraphicLoader FindExistingGraphicsLoader()
        {
            return Object.FindObjectOfType<BattlefieldGraphicLoader>();
        }

        private static GameObject GetRootObject()
        {
            // Returns the first root object of the battle scene that has a Camera anywhere beneath
            // it, or null if there is none.
            return GetBattleScene().GetRootGameObjects()
                .FirstOrDefault(gameObject => gameObject.GetComponentInChildren<Camera>() != null);
        }

        private static Scene GetBattleScene()
        {
            return SceneManager.GetSceneByName(BattleSceneName);
        }

        private void OnFirstTutorialBattleLoaded()
        {
            OnGraphicsLoaded();
            // Runs after OnGraphicsLoaded because the controller whose UI is hidden during the
            // main tutorial is created there.
            _controller.UI.SetVisible(!Main.Instance.Session.Tutorial.IsUnderMainTutorial());
        }

        private void PreloadSkeletons()
        {
            // Loads skeleton data for every unit object and summon that has a non-empty skeleton
            // name, before the battle starts.
            foreach (var unitObject in _initialState.ObjectsList)
            {
                if (unitObject.HasUnit && unitObject.Unit.HasSkeleton && !string.IsNullOrEmpty(unitObject.Unit.Skeleton))
                {
                    var skeletons = AnimationUtils.GetSkeleton(unitObject.Unit.Skeleton);
                    skeletons.GetSkeletonData(false);
                }
            }
            foreach (var summon in _initialState.SummonsList)
            {
                if (summon.HasObject && summon.Object.HasUnit && 
                    summon.Object.Unit.HasSkeleton && !string.IsNullOrEmpty(summon.Object.Unit.Skeleton))
                {
                    var skeletons = AnimationUtils.GetSkeleton(summon.Object.Unit.Skeleton);
                    skeletons.GetSkeletonData(false);
                }
            }
        }

        private void PreloadEffects()
        {
            // Effect names from the abilities of all objects and summons are merged into one
            // collection and preloaded in a single call; ability ids not found in the data are
            // skipped.
            var effectCollections = new AbilityEffectsExtractor.EffectNamesCollection();
            foreach (var unitObject in _initialState.ObjectsList)
            {
                foreach (var objectAbility in unitObject.AbilitiesList)
                {
                    var ability = objectAbility.HasAbility ? DataHelper.AbilityData.GetAbilityById(objectAbility.Ability.AbilityId) : null;
                    if (ability != null)
                    {
                        AbilityEffectsExtractor.ExtractEffects(ability, effectCollections);
                    }
                }
            }
            foreach (var summon in _initialState.SummonsList)
            {
                foreach (var objectAbility in summon.Object.AbilitiesList)
                {
                    var ability = objectAbility.HasAbility ? DataHelper.AbilityData.GetAbilityById(objectAbility.Ability.AbilityId) : null;
                    if (ability != null)
                    {
                        AbilityEffectsExtractor.ExtractEffects(ability, effectCollections);
                    }
                }
            }
            EffectFactory.Instance.PreloadBattleEffects(effectCollections.GetResult());
        }

        private void OnGraphicsLoaded()
        {
            PreloadSkeletons();
            PreloadEffects();
            Main.Instance.SceneController.HideLoadingScreen();

            // Checked after preloading and hiding the loading screen; an unloaded battle scene
            // throws.
            if (!GetBattleScene().isLoaded)
            {
                throw new System.ArgumentException("battle scene must be loaded!");
            }

            // A controller from an earlier run (as in a restart) is cleared and its component
            // destroyed before the new one is added.
            if (_controller != null)
            {
                _controller.Clear();
                Object.Destroy(_controller);
            }

            _controller = GetRootObject().AddComponent<BattleTaskController>();

            // Uses the rewards for the travel point when there are any, otherwise an empty list.
            var rewards = Main.Instance.TravelMap.HasRewardsForPoint(_initialState.TravelPointId)
                ? Main.Instance.TravelMap.GetRewardsForPoint(_initialState.TravelPointId)
                : new System.Collections.Generic.List<Reward>();
            _controller.Init(rewards,
                             _initialState.ObjectsList,
                             _graphicsLoader.GetBackgroundTransform(),
                             GetFriendlySideFromState(_initialState));
            var displayBattleTask = _battleResult == null
                ? new DisplayBattleTask(_controller, _initialState)
                : new DisplayBattleTask(_controller, _battleResult);
            // Exactly one callback is attached, matching the mode, so the display task's OnExit
            // leads to either OnBattleDone or OnReplayDone.
            if (_battleResult == null)
            {
                displayBattleTask.OnBattleDoneAction += OnBattleDone;
            }
            else
            {
                displayBattleTask.OnReplayDoneAction += OnReplayDone;
            }
            _controller.AddTask(displayBattleTask);

            Statistics.BattleIsShownToUser();
            ErrorHandler.Instance.GetState().BattleControllerInited();
        }

        /// <summary>
        /// The main tutorial always plays as attacker; otherwise the side whose id equals Game.Id
        /// is chosen, and attacker is the fallback when neither matches.
        /// </summary>
        private static BattleObject.Types.Side GetFriendlySideFromState(BattleInitialState initialState)
        {
            var tutorial = Main.Instance.Session.Tutorial;
            if (tutorial.IsUnderMainTutorial())
            {
                return BattleObject.Types.Side.ATTACKER;
            }
            if (initialState.Attacker.Id == Game.Id)
            {
                return BattleObject.Types.Side.ATTACKER;
            }
            if (initialState.Defender.Id == Game.Id)
            {
                return BattleObject.Types.Side.DEFENDER;
            }
            return BattleObject.Types.Side.ATTACKER;
        }

        private void OnBattleDone(ClientBattleResult clientBattleResult)
        {
            if (clientBattleResult == null)
            {
                throw new System.ArgumentNullException("clientBattleResult");
            }
            // The outcome is shown and a one-second wait is queued before the result is sent or
            // built.
            _controller.DisplayResult(clientBattleResult.Result == BattleResultType.WIN);
            _controller.AddTask(new WaitTask(1f));

            if (_debug)
            {
                FinishBattle(BattleHelper.BuildBattleResult(_initialState, clientBattleResult));
            }
            else
            {
                // On success the flow continues in OnBattleResultResponse. An HTTP error is only
                // logged, so FinishBattle is not reached, and any other response type raises a
                // critical error.
                BattleCommands.SendBattleResult(
                    clientBattleResult,
                    response =>
                    {
                        OnBattleResultResponse(response, clientBattleResult);
                    },
                    OnHttpError,
                    OnAnotherResponse);
            }
        }

        private void OnHttpError(string error)
        {
            Sh.Utils.Log.Logger.Error("LoadBattleTask.OnError: " + error);
        }

        private void OnAnotherResponse(BaseResponse response)
        {
            ErrorHandler.CriticalError(ErrorType.FinishBattleError,
                "LoadBattleTask unexpected finish battle response: " + response.Type);
        }

        private void OnReplayDone(BattleResult battleResult)
        {
            if (battleResult == null)
            {
                throw new System.ArgumentNullException("battleResult");
            }
            _controller.DisplayResult(battleResult.Result == BattleResultType.WIN);
            _controller.AddTask(new WaitTask(1f));
            FinishBattle(battleResult);
        }

        private void OnBattleResultResponse(BattleResultResponse extension, ClientBattleResult clientBattleResult)
        {
            // Rebuilds the full result from the initial state and the client result, adds the
            // server's attacker changes when present, and stores it as LastBattleResult before
            // finishing.
            var builder = BattleHelper.BuildBattleResult(_initialState, clientBattleResult).ToBuilder();
            if (extension.HasAttackerChanges)
            {
                builder.SetAttackerChanges(extension.AttackerChanges);
            }
            BattleCommands.LastBattleResult = builder.Build();

            FinishBattle(BattleCommands.LastBattleResult);
        }

        private void FinishBattle(BattleResult battleResult)
        {
            Statistics.SendMetric(Statistics.Metric.FPS, (int)Main.Instance.FpsMeter.GetFps(), 0, 30);
            var memory = (int)DeviceUtils.GetApplicationMemory();
            // Memory is reported only when the reading is positive.
            if (memory > 0)
            {
                Statistics.SendMetric(Statistics.Metric.Memory, memory, 0, 30);
            }
            // Queued in order: result screen, one-second wait, end task. Finished then completes
            // this loading task.
            _controller.AddTask(new DisplayResultTask(battleResult, _controller));
            _controller.AddTask(new WaitTask(1f));
            _controller.AddTask(new DisplayEndBattleTask());
            Finished();
        }
    }
}

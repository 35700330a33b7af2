/*
 * Owns the single loading task that moves the game between states, plus the loading screen and its
 * progress. Each entry point first sets its own state: the error handler phase, closing the GUI,
 * or a connector reset. It then calls StartTask, which aborts any running task, shows the loading
 * screen and feeds the task's progress into it. A finished task clears _currentTask only if no
 * newer task has replaced it. IsGameInitComplete is false from Reload until GameInitComplete.
 */
using System;
using System.Collections.Generic;
using Sh.Battle;
using Sh.Battle.LoadingTasks;
using Sh.Coop.BattleMap;
using Sh.Coop.BattleMap.Points;
using Sh.Loading.Tasks;
using Sh.ServerInteraction;
using Sh.UnityUI.Screens;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using Logger = Sh.Utils.Log.Logger;

namespace Sh
{
    /// <summary>
    /// Runs the loading chains (game reload, going to a battle, crusade or coop battle) one at a
    /// time behind the loading screen, and tells when the game is ready: OnGameInitComplete when
    /// the location is shown, OnGameReloadComplete at the end of a reload.
    /// </summary>
    public class SceneController
    {
        public event Action OnGameInitComplete;

        public readonly UnityEvent OnGameReloadComplete = new UnityEvent();

        /// <summary>
        /// The running task, or null once it has finished; only one runs at a time.
        /// </summary>
        private LoadingBaseTask _currentTask;
        private LoadingScreen _loadingScreen;

        public ReloadReason ReloadReason { get; private set; }

        public Camera PortraitsCamera { get; set; }

        public bool IsGameInitComplete { get; private set; }

        public void Reload(ReloadReason reloadReason)
        {
            Logger.Log("SceneController.Reload " + reloadReason.GetName());
            ReloadReason = reloadReason;
            // The flag drops at once, so nothing treats the old game as ready during the reload.
            IsGameInitComplete = false;
            Main.Instance.PauseAllActivity();
            ErrorHandler.Instance.GetState().StartReloading();
            ErrorHandler.Instance.StartSubsession();
            if (reloadReason.ShouldResetServerConnector())
            {
                // The server connection is reset only for reload reasons that ask for it.
                ServerConnector.Instance.Reset();
            }
            // The reloaded game builds its screens and dialogs anew.
            Main.Instance.GuiManager.CloseAndUnloadAll();
            StartTask(LoadingTasksFactory.CreateReloadGameTask(reloadReason));
        }

        /// <summary>
        /// Called when the location is shown: the game is ready.
        /// </summary>
        public void GameInitComplete()
        {
            IsGameInitComplete = true;
            Logger.Log("SceneController.GameInitComplete");
            if (OnGameInitComplete != null)
            {
                OnGameInitComplete();
            }
        }

        public void StartGoToBattle(GoToBattleTask task)
        {
            // The error handler is switched to battle loading before the task starts, as in the
            // other battle entry points.
            ErrorHandler.Instance.GetState().StartLoadingBattle();
            StartTask(task);
        }

        public void GoToBattle(BattleData data, ResourcesCollection travelPrice)
        {
            ErrorHandler.Instance.GetState().StartLoadingBattle();
            StartTask(LoadingTasksFactory.CreateGoToBattleTask(data, Main.Instance.ScreenManager, travelPrice));
        }

        public void GoToTravelPoint(int pointId)
        {
            // Travel points and portal levels are entered with an empty travel price.
            StartGoToBattle(LoadingTasksFactory.CreateGoToTravelPointTask(pointId, ResourcesCollection.CreateEmpty()));
        }

        public void GoToPortalLevel(int level)
        {
            StartGoToBattle(LoadingTasksFactory.CreateGoToPortalLevelTask(level, ResourcesCollection.CreateEmpty()));
        }

        public void GoToCrusade(LoadingBaseTask loadCrusadeTask)
        {
            // The castle's dialogs (the crusade dialog, its squad) close: the crusade's scene shows
            // its own.
            Main.Instance.GuiManager.CloseActiveDialogs();
            // The given crusade loading task is wrapped in the management task, which is what
            // starts.
            StartTask(LoadingTasksFactory.CreateGoToCrusadeManagementTask(loadCrusadeTask));
        }

        public void StartCrusadeBattle(IBattleSceneProvider battleScene, IList<Sh.ServerInteraction.BattleUnit> nextWaveUnits)
        {
            ErrorHandler.Instance.GetState().StartLoadingBattle();
            StartTask(LoadingTasksFactory.CreateGoToCrusadeBattleTask(Main.Instance.ScreenManager, battleScene, nextWaveUnits));
        }

        public void StartGoToCoopBattle(ICoopBattleMap battleMap, ICoopBattlePoint point)
        {
            ErrorHandler.Instance.GetState().StartLoadingBattle();
            StartTask(LoadingTasksFactory.CreateGoToCoopBattleTask(battleMap, point));
        }

        public void ShowMaintenance()
        {
            // Maintenance goes through the same loading path but leaves the error handler's state
            // unchanged.
            StartTask(LoadingTasksFactory.CreateShowMaintenanceTask());
        }

        public AsyncOperation SwitchScene(string sceneName)
        {
            return SceneManager.LoadSceneAsync(sceneName);
        }

        public void ShowLoadingScene()
        {
            // The loading screen is created only once; calls while it exists reuse it.
            if (_loadingScreen == null)
            {
                _loadingScreen = Main.Instance.GuiManager.ShowLoadingScreen();
            }
        }

        public void HideLoadingProgress()
        {
            if (_loadingScreen != null)
            {
                // Only the progress is cleared; the screen stays until HideLoadingScreen.
                _loadingScreen.ClearProgress();
            }
        }

        public void HideLoadingScreen()
        {
            if (_loadingScreen != null)
            {
                _loadingScreen.DestroySelf();
                _loadingScreen = null;
            }
        }

        public string GetDebugString()
        {
            // A missing reason or task shows as none; ReloadReason stays null until the first
            // Reload.
            return "reason: " + (ReloadReason != null ? ReloadReason.GetName() : "none") + ", task: " + (_currentTask != null ? _currentTask.GetType().Name : "none")
                   + ", tasks: " + ErrorHandler.Instance.GetState().GetCurrentTasksAsString();
        }

        private void StartTask(LoadingBaseTask task)
        {
            if (_currentTask != null)
            {
                _currentTask.Abort();
            }
            _currentTask = task;
            ShowLoadingScene();
            // The callback captures this task, so OnTaskFinished can tell it apart from a newer
            // one.
            task.Start(() => OnTaskFinished(task), OnProgress);
        }

        private void OnTaskFinished(LoadingBaseTask task)
        {
            // A replaced task that finishes late must not clear the newer task, hence the identity
            // check.
            if (_currentTask == task)
            {
                _currentTask = null;
            }
        }

        private void OnProgress(float progress)
        {
            // Progress that arrives before ShowLoadingScene or after HideLoadingScreen is dropped.
            if (_loadingScreen != null)
            {
                _loadingScreen.SetProgress(progress);
            }
        }
    }
}

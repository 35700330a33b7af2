/*
 * Builds the task trees that the loading flow runs: the full game reload, entry into the various
 * battle kinds, the crusade management screen and the maintenance dialog. Trees are nested
 * SequencedTasksCollection and ParallelTasksCollection objects, and each AddTask call pairs a task
 * with a number. The reload tree also interleaves statistics markers from a
 * LoadingStepStatisticsTask.Factory, taking a Branch of it for each parallel branch so that each
 * branch gets its own run of markers. Nothing runs here; the caller starts the returned task.
 */
using Sh.Battle;
using Sh.Battle.LoadingTasks;
using Sh.ResourceLoading;
using Sh.ResourceLoading.Icons;
using Sh.Utils;
using Sh.Loading;
using Sh.Loading.Tasks;
using Sh.VisualEffects.Factory;
using Spine.Unity;
using System.Collections.Generic;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using Sh.Coop.BattleMap;
using Sh.Coop.BattleMap.Points;
using Sh.ServerInteraction;
using Sh.Settings;
using BattleUnit = Sh.ServerInteraction.BattleUnit;

namespace Sh
{
    public static class LoadingTasksFactory
    {
        /// <summary>
        /// Downloads the settings file only when data comes from the server, then loads data either
        /// offline or as static data. The load is wrapped in fake progress that defaults to 4
        /// seconds and is remembered under the LoadData suffix, and a DataParsed marker follows it.
        /// </summary>
        private static LoadingBaseTask CreateLoadDataTask(LoadingStepStatisticsTask.Factory stepStatisticsFactory)
        {
            SequencedTasksCollection loadDataTask = new SequencedTasksCollection(true);
            if (!GameSettings.OfflineData)
            {
                loadDataTask.AddTask(new PreloadSingleFile("settings/clientAllSettings.bytes"), 0.5f);
                // This marker records the DataLoadedFromServer step; offline runs skip both it and
                // the download.
                loadDataTask.AddTask(stepStatisticsFactory.Next(Statistics.LoadingStep.DataLoadedFromServer, false), 0);
            }

            LoadingBaseTask loadOfflineTask = GameSettings.OfflineData ? (LoadingBaseTask) new LoadOfflineDataTask() : new LoadStaticDataTask();
            FakeProgressTaskWrapper fakeLoadData = new FakeProgressTaskWrapper(loadOfflineTask, "LoadData", 4);
            loadDataTask.AddTask(fakeLoadData, 2);
            loadDataTask.AddTask(stepStatisticsFactory.Next(Statistics.LoadingStep.DataParsed, false), 0);
            return loadDataTask;
        }

        /// <summary>
        /// Builds the reload's second parallel branch. All the asset preloads are grouped in one
        /// parallel collection, and only after that collection do icon initialisation and then
        /// skeleton steps follow in the sequence.
        /// </summary>
        private static LoadingBaseTask CreateSecondParallelThreadTask(LoadingStepStatisticsTask.Factory stepStatisticsFactory)
        {
            ParallelTasksCollection loadResourcesTask = new ParallelTasksCollection();
            loadResourcesTask.AddTask(new PreloadSingleFile(BaseEffectsFactory.GetBattleEffectsBundleFileName()), 1f);
            loadResourcesTask.AddTask(new PreloadResourcesTask(new[] { "assets/waypoints" }), 0.5f);
            loadResourcesTask.AddTask(new PreloadSingleFile(ResourceLoading.Icons.ResourcesIcons.IconsManifestFileName), 1f);
            loadResourcesTask.AddTask(new PreloadResourcesTask(new[] { "assets/icons/Preload" }, ResourcesIcons.IconsFileEnding), 3f);
            // Unit bundles are selected with strings built from the device platform and the
            // graphics quality.
            loadResourcesTask.AddTask(new PreloadResourcesTask(new[] { "assets/units" }, "_" + DeviceUtils.Platform() + ".unity3d",
                    "_" + DeviceUtils.GetGraphicsQualityAsString(), ".skel_"), 0.5f);
            loadResourcesTask.AddTask(new LoadAudioTask(), 0.5f);
            loadResourcesTask.AddTask(new PreloadSingleFile("localization/badWords.bytes"), 0.4f);
            loadResourcesTask.AddTask(new PreloadSingleFile(ChestResourcesManager.GetCommonChestBundleName()), 1f);

            SequencedTasksCollection secondParallelThreadTask = new SequencedTasksCollection(true);
            secondParallelThreadTask.AddTask(loadResourcesTask, 20);
            secondParallelThreadTask.AddTask(stepStatisticsFactory.Next(Statistics.LoadingStep.ResourcesLoaded, false), 0);

            secondParallelThreadTask.AddTask(new FakeProgressTaskWrapper(new Loading.InitIconsTask(), "InitIcons", 1), 1);
            secondParallelThreadTask.AddTask(stepStatisticsFactory.Next(Statistics.LoadingStep.IconsInited, false), 0);

            // Skeletons are initialised and then unloaded as two separate steps before the
            // SkeletonsInited marker.
            secondParallelThreadTask.AddTask(new InitSkeletonsTask(), 4);
            secondParallelThreadTask.AddTask(new UnloadSkeletonsTask(), 4);

            secondParallelThreadTask.AddTask(stepStatisticsFactory.Next(Statistics.LoadingStep.SkeletonsInited, false), 0);
            return secondParallelThreadTask;
        }

        /// <summary>
        /// Builds the full reload sequence for the given reason. startFromScratch is true only for
        /// GameStart, and it is passed to the ClientVersionChecked, DataAndResourcesLoaded,
        /// Authorized and Finish markers; the other markers get false.
        /// </summary>
        public static LoadingBaseTask CreateReloadGameTask(ReloadReason reloadReason)
        {
            LoadingStepStatisticsTask.Factory stepStatisticsFactory = new LoadingStepStatisticsTask.Factory();
            bool startFromScratch = reloadReason.IsGameStart();

            SequencedTasksCollection reloadGameTask = new SequencedTasksCollection(true);
            reloadGameTask.AddTask(new CheckGDPRTask(), 1);
            reloadGameTask.AddTask(new InitializationTask(), 1);

            reloadGameTask.AddTask(new CheckNetworkTask(), 0);

            reloadGameTask.AddTask(new UnloadBattleEffects(), 1);
            reloadGameTask.AddTask(new RemoveUnusedAssetsTask(true, true), 1f);
            reloadGameTask.AddTask(stepStatisticsFactory.Next(Statistics.LoadingStep.Initialized, false), 0);
            // The version check only contacts the server when ClientVersionCommand asks for a
            // reload; resource versions and localisation are listed after it, ahead of the
            // parallel data and resources step.
            reloadGameTask.AddTask(new CheckClientVersionTask(), 1);
            reloadGameTask.AddTask(stepStatisticsFactory.Next(Statistics.LoadingStep.ClientVersionChecked, startFromScratch), 0);
            reloadGameTask.AddTask(new LoadResourcesVersions(), 5);
            reloadGameTask.AddTask(new InitLocalizationTask(), 2);
            reloadGameTask.AddTask(stepStatisticsFactory.Next(Statistics.LoadingStep.ResourcesVersionAndLocalizationsInited, false), 0);

            // Data loading and resource preloading form two branches of one parallel step, each
            // with its own Branch of the statistics factory; default customizations are listed
            // only after that step.
            ParallelTasksCollection loadDataAndResourcesTask = new ParallelTasksCollection();
            loadDataAndResourcesTask.AddTask(CreateLoadDataTask(stepStatisticsFactory.Branch()), 1);
            loadDataAndResourcesTask.AddTask(CreateSecondParallelThreadTask(stepStatisticsFactory.Branch()), 1);
            reloadGameTask.AddTask(loadDataAndResourcesTask, 20);

            reloadGameTask.AddTask(new PreloadDefaultCustomizationsTask(), 10);
            reloadGameTask.AddTask(stepStatisticsFactory.Next(Statistics.LoadingStep.DataAndResourcesLoaded, startFromScratch), 0);

            // Authentication runs at most once per process, while authorization is listed right
            // after it on every reload.
            reloadGameTask.AddTask(new AuthenticateTask(), 2f);
            reloadGameTask.AddTask(new AuthorizeTask(), 4f);
            reloadGameTask.AddTask(stepStatisticsFactory.Next(Statistics.LoadingStep.Authorized, startFromScratch), 0);

            reloadGameTask.AddTask(new InitPiligrim(), 0);
            // Location loading reports time-based progress, defaulting to 2 seconds until a
            // duration has been saved.
            reloadGameTask.AddTask(new ProgressWrapperTask(new FakeProgressTaskWrapper(new LocationTask(), "LoadLocation", 2), 0f, 0.9f), 3);
            reloadGameTask.AddTask(stepStatisticsFactory.Next(Statistics.LoadingStep.LocationLoaded, false), 0);

            // The tail steps after the location are product info (once per process), a second
            // asset cleanup with both flags false, the push token, the support ticket check and
            // loading duration statistics for the reload reason.
            reloadGameTask.AddTask(new GetProductsInfoTask(), 0f);
            reloadGameTask.AddTask(new RemoveUnusedAssetsTask(false, false), 0f);
            reloadGameTask.AddTask(new SendAndroidPushNotificationToken(), 0f);
            reloadGameTask.AddTask(new CheckSupportTicketsStatus(), 0f);
            reloadGameTask.AddTask(new SendLoadingDurationStatisticsTask(reloadReason), 0f);
            reloadGameTask.AddTask(stepStatisticsFactory.Next(Statistics.LoadingStep.Finish, startFromScratch), 0);
            return reloadGameTask;
        }

        /// <summary>
        /// Builds the sequence for entering a regular battle: a short delay, asset cleanup, the
        /// battle scene with its background, battle graphics, the battle start and hiding the
        /// loading screen.
        /// </summary>
        public static LoadingBaseTask CreateGoToBattleTask(BattleData data, IMutableScreenManager screenManager, ResourcesCollection travelPrice)
        {
            SequencedTasksCollection task = new SequencedTasksCollection(true);
            task.AddTask(new DelayTask(0.1f), 1);
            task.AddTask(new RemoveUnusedAssetsTask(true, true), 1);

            LoadBattleSceneTask loadBattleSceneTask;
            IBattlegroundLoaderImpl backgroundLoaderImpl;
            // The background id is compared with the name of the CASTLE enum value. A castle
            // background is loaded with the initial state's customize items and the defender's
            // clan, and any other background goes through the generic loader built from the battle
            // data.
            if (data.InitialState.BackgroundId == TravelPoint.Types.Background.CASTLE.ToString())
            {
                backgroundLoaderImpl = new CustomizedCastleBattlegroundLoader(data.InitialState.CustomizeItems, data.InitialState.Defender.Clan);
            }
            else
            {
                backgroundLoaderImpl = new BattlegroundLoader(data);
            }
            loadBattleSceneTask = new LoadBattleSceneTask(backgroundLoaderImpl);
            task.AddTask(loadBattleSceneTask, 5);

            task.AddTask(new PreloadBattleGraphicsTask(data), 1);
            // The same LoadBattleSceneTask instance that loaded the scene is passed to
            // StartBattleTask.
            task.AddTask(new StartBattleTask(data, screenManager, loadBattleSceneTask, travelPrice), 0);

            task.AddTask(new HideLoadingScreenTask(), 0);
            return task;
        }

        public static LoadingBaseTask CreateGoToCrusadeManagementTask(LoadingBaseTask loadCrusadeTask)
        {
            SequencedTasksCollection sequencedTasksCollection = new SequencedTasksCollection(true);
            sequencedTasksCollection.AddTask(new DelayTask(0.1f), 1f);
            sequencedTasksCollection.AddTask(new RemoveUnusedAssetsTask(true, true), 1f);

            // The crusade battle scene, with the CRUSADE background, is grouped in parallel with
            // the caller's crusade task, and the management screen is built from that scene task
            // afterwards.
            ParallelTasksCollection task = new ParallelTasksCollection();
            LoadBattleSceneTask loadBattleSceneTask = new LoadBattleSceneTask(
                new BattlegroundLoader(TravelPoint.Types.Background.CRUSADE.ToString(), false));
            task.AddTask(loadBattleSceneTask, 5f);
            task.AddTask(loadCrusadeTask, 2f);
            sequencedTasksCollection.AddTask(task, 7f);

            sequencedTasksCollection.AddTask(new ShowCrusadeManagementTask(loadBattleSceneTask), 0f);

            sequencedTasksCollection.AddTask(new HideLoadingScreenTask(), 0f);

            return sequencedTasksCollection;
        }

        public static LoadingBaseTask CreateGoToCrusadeBattleTask(
            IMutableScreenManager screenManager, IBattleSceneProvider battleScene, IList<BattleUnit> nextWaveUnits)
        {
            return new GoToCrusadeBattleTask(screenManager, battleScene, nextWaveUnits);
        }

        public static GoToBattleTask CreateGoToTravelPointTask(int pointId, ResourcesCollection travelPrice)
        {
            return new GoToTravelPointTask(pointId, travelPrice, false);
        }

        public static GoToBattleTask CreateGoToFestivalTravelPointTask(int pointId, ResourcesCollection travelPrice)
        {
            return new GoToTravelPointTask(pointId, travelPrice, false);
        }

        public static GoToBattleTask CreateGoToPortalLevelTask(int level, ResourcesCollection travelPrice)
        {
            return new GoToPortalLevelTask(level, travelPrice);
        }

        public static GoToBattleTask CreateGoToTourneyBattleTask(int participantId, int phaseNumber)
        {
            return new GoToTourneyBattleTask(participantId, phaseNumber);
        }

        public static GoToBattleTask CreateGoToDuelBattleTask(Clans.ClanManager clanManager, long eventId, int initiatorId)
        {
            return new GoToDuelBattleTask(clanManager, eventId, initiatorId);
        }

        /// <summary>
        /// Coop entry waits 0.35 seconds and clears unused assets before GoToCoopBattleTask starts
        /// polling for the result.
        /// </summary>
        public static LoadingBaseTask CreateGoToCoopBattleTask(ICoopBattleMap battleMap, ICoopBattlePoint point)
        {
            SequencedTasksCollection sequencedTasksCollection = new SequencedTasksCollection(true);
            sequencedTasksCollection.AddTask(new DelayTask(0.35f), 1f);
            sequencedTasksCollection.AddTask(new RemoveUnusedAssetsTask(true, true), 1f);
            sequencedTasksCollection.AddTask(new GoToCoopBattleTask(battleMap, point), 2f);

            return sequencedTasksCollection;
        }

        /// <summary>
        /// Loads just enough for the maintenance dialog: resource versions, the icons manifest and
        /// icon initialisation, then the dialog itself.
        /// </summary>
        public static LoadingBaseTask CreateShowMaintenanceTask()
        {
            var task = new SequencedTasksCollection(true);
            task.AddTask(new LoadResourcesVersions(), 1f);
            task.AddTask(new PreloadSingleFile(ResourceLoading.Icons.ResourcesIcons.IconsManifestFileName), 1f);
            task.AddTask(new InitIconsTask(), 2);
            task.AddTask(new ShowMaintenanceDialogTask(), 0f);
            return task;
        }
    }
}

/*
 * Loads the game location from a server response as a Unity coroutine. Handle seeds server time
 * and starts RoutinedProcess. That routine waits out any scene load already running, switches to
 * the "Location" scene, builds the location data and customization manager, and waits for
 * customization to finish loading. It then hands everything to the injected callback, or discards
 * it if the run was aborted or superseded. A generation counter stops a superseded run from
 * touching state that now belongs to a newer run. Time updating stays paused during loading and is
 * resumed when the owning run ends.
 */
using System;
using System.Collections;
using JetBrains.Annotations;
using Sh.Audio;
using Sh.Location;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.ServerInteraction
{
    public class LoadLocationHandler : IServerCommandHandler
    {
        /// <summary>
        /// Static, so it is shared by every handler instance. It is true only while SwitchScene is
        /// running, which keeps two scene switches from overlapping.
        /// </summary>
        private static bool _sceneIsLoadingNow;

        [NotNull] private readonly Action<BaseResponse, ILocationFactory, LocationData, CustomizeCastleManager> _onLoad;
        [NotNull] private readonly Func<BaseResponse, int> _getTimeFromResponse;

        private IEnumerator _coroutine;
        private bool _aborted;
        /// <summary>
        /// Incremented by each Handle call. A running coroutine compares its captured copy with
        /// this field; once they differ, the run stops and leaves _coroutine and the time pause to
        /// the newer run.
        /// </summary>
        private int _generation;

        public LoadLocationHandler([NotNull] Func<BaseResponse, int> getTimeFromResponse, [NotNull] Action<BaseResponse, ILocationFactory, LocationData, CustomizeCastleManager> onLoad)
        {
            _onLoad = onLoad;
            _getTimeFromResponse = getTimeFromResponse;
        }

        public bool IsHandlingComplete()
        {
            // Handling counts as complete once no coroutine is stored. Every exit path of the
            // current RoutinedProcess clears it through BeforeQuitFromCoroutine.
            return _coroutine == null;
        }

        public void Abort()
        {
            Logger.Warning("LoadLocationHandler.Abort");
            _aborted = true;
        }

        /// <summary>
        /// A second call during handling aborts the old run, but _aborted is reset right away. The
        /// old run therefore stops because of the generation bump, not because of the flag.
        /// </summary>
        public void Handle(BaseResponse response)
        {
            if (!IsHandlingComplete())
            {
                Logger.Error(GetType().Name + ".Handle already in progress");
                Abort();
            }

            _aborted = false;
            _generation++;
            Main.Instance.TimeUpdater.StartWithServerTime(_getTimeFromResponse(response));
            _coroutine = RoutinedProcess(response);
            Main.Instance.StartCoroutine(_coroutine);
        }

        private IEnumerator RoutinedProcess(BaseResponse fullResponse)
        {
            // Captured once, so later checks can tell whether a newer Handle call has taken over
            // this run.
            int generation = _generation;
            if (_sceneIsLoadingNow)
            {
                Logger.Error("LoadLocationHandler: multiply load requested");
                // Also stops waiting on abort or when superseded, so a stuck earlier load cannot
                // block this run forever.
                while (_sceneIsLoadingNow && !_aborted && generation == _generation)
                {
                    yield return null;
                }
                Logger.Warning("LoadLocationHandler: continue after multiply load requested. Aborted: " + _aborted);
            }

            if (_aborted || generation != _generation)
            {
                Logger.Warning("LoadLocationHandler: aborted before start");
                if (generation == _generation) BeforeQuitFromCoroutine();
                yield break;
            }

            // Set just before the switch and cleared after it returns. Any other run that arrives
            // meanwhile waits in the loop above.
            _sceneIsLoadingNow = true;
            Main.Instance.TimeUpdater.PauseUpdateWhileLoadingLocation();
            int startLoadingTime = GameTime.SecondsFromStart;
            yield return Main.Instance.SceneController.SwitchScene("Location");
            _sceneIsLoadingNow = false;

            ILocationFactory locationFactory;
            LocationData locationData;
            CustomizeCastleManager customizeCastleManager;
            try
            {
                locationFactory = Main.Instance.CreateLocationFactory(fullResponse);
                locationData = locationFactory.CreateLocationData(fullResponse);
                customizeCastleManager = Game.Instance.CreateCustomizeManager();
                customizeCastleManager.Init(locationData.Customize);
            }
            catch (Exception ex)
            {
                ErrorHandler.CriticalError(ErrorType.CustomizationLoadingFailed, ex.ToString());
                if (generation == _generation) BeforeQuitFromCoroutine();
                yield break;
            }

            // Polls once per frame. While waiting, time updating may be resumed early if loading
            // runs long.
            while (!_aborted && generation == _generation && !customizeCastleManager.IsLoadingComplete())
            {
                TryRestoreUpdatingLocationWhileLoading(GameTime.SecondsFromStart - startLoadingTime);
                yield return null;
            }

            try
            {
                // Only the current, non-aborted run delivers results. Otherwise the manager it
                // created is disposed, and the loading scene is shown instead.
                if (!_aborted && generation == _generation)
                {
                    Main.Instance.SceneController.HideLoadingScreen();
                    _onLoad(fullResponse, locationFactory, locationData, customizeCastleManager);
                }
                else
                {
                    customizeCastleManager.Dispose();
                    Main.Instance.SceneController.ShowLoadingScene();
                }
            }
            finally
            {
                // Runs even if the callback throws. Only the owning generation clears _coroutine
                // and unpauses, so a newer run's state is left alone.
                if (generation == _generation) BeforeQuitFromCoroutine();
            }
        }

        private static void TryRestoreUpdatingLocationWhileLoading(int secondsFromStartLoading)
        {
            // Example: with a threshold of 10, a load started at second 100 resumes time updates
            // from second 110 onward. After that it calls unpause again every frame until loading
            // completes.
            if (secondsFromStartLoading < GameSettings.ServerTimeDifferenceToPastThreshold)
            {
                return;
            }

            Logger.Warning("LoadLocationhandler.TryRestoreUpdatingLocationWhileLoading restoring...");
            Main.Instance.TimeUpdater.UnpauseUpdateWhileLoadingLocation();
        }

        /// <summary>
        /// Marks handling complete for IsHandlingComplete and undoes
        /// PauseUpdateWhileLoadingLocation.
        /// </summary>
        private void BeforeQuitFromCoroutine()
        {
            _coroutine = null;
            Main.Instance.TimeUpdater.UnpauseUpdateWhileLoadingLocation();
        }
    }
}

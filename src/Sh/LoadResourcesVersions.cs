/*
 * Skips the download when GameUrls says the current manifest needs no reload. Otherwise it fetches
 * the manifest over HTTP and parses it into ResourcesVersions. On success it records in GameUrls
 * the url it came from and the last version, then finishes the task. Both a failed download and a
 * failed parse raise a critical error and leave the task unfinished. Abort disposes any request
 * still in flight.
 */
using System;
using System.Text;
using Sh.ServerInteraction;
using Logger = Sh.Utils.Log.Logger;

namespace Sh
{
    /// <summary>
    /// Downloads the resources manifest (ResourcesVersions' text form) from the resources address
    /// the server gave, unless the one loaded before still serves it. Every later resource step
    /// reads the versions from it. A failure stops the loading.
    /// </summary>
    public class LoadResourcesVersions : LoadingBaseTask
    {
        public const string ManifestFileName = "resourcesManifest.txt";

        private HttpCommand _command;

        protected override void Perform()
        {
            if (!GameSettings.GameUrls.ShouldReloadResourcesManifest())
            {
                Finished();
                return;
            }
            // The url is captured here so that the loaded manifest is recorded against the address
            // it was really fetched from.
            string url = GameSettings.GameUrls.ResourcesUrl;
            _command = new HttpCommand(url + ManifestFileName, bytes => OnLoaded(url, bytes), SetProgress, OnFail,
                GameSettings.HttpAttemptsCount, HttpCommandTimeoutType.NotCompletedInLongTime);
            _command.AddRandomToUrl();
            _command.Start();
        }

        private void OnLoaded(string url, byte[] bytes)
        {
            // Cleared in both callbacks so that a later abort does not dispose a command that has
            // already completed.
            _command = null;
            try
            {
                Main.Instance.ResourcesVersions.LoadFromString(Encoding.UTF8.GetString(bytes));
            }
            catch (Exception exception)
            {
                ErrorHandler.CriticalError(ErrorType.ParseException, "LoadResourcesVersions parse failed: " + exception.Message);
                return;
            }
            // This bookkeeping runs only after a successful parse. A manifest that fails to parse
            // is never recorded as loaded.
            GameSettings.GameUrls.ResourcesManifestLoaded(url, Main.Instance.ResourcesVersions.GetLastVersion());
            GameSettings.GameUrls.LogResourceVersions();
            Finished();
        }

        private void OnFail(string error)
        {
            _command = null;
            Logger.Error("LoadResourcesVersions failed: " + error);
            ErrorHandler.CriticalError(ErrorType.FailedToLoadResource, "LoadResourcesVersions failed: " + error);
        }

        protected override void OnAbort()
        {
            if (_command != null)
            {
                _command.Dispose();
                _command = null;
            }
        }
    }
}

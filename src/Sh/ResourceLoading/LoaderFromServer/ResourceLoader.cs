/*
 * Downloads named resource files from the resource server, stores them on disk, and finds where a
 * file's current version lives: the downloaded store first, then the builtin store, each checked
 * against the version and size in ResourcesVersions. LoadAsync gives callers request handles and
 * shares one SingleResourceLoader per name. Loaders wait in _queuedRequests and move to
 * _loadingRequests in TryStartNextLoader, and each reports back through OnOneResourceComplete.
 * That callback validates the bytes, saves them, puts retries at the front of the queue and
 * schedules the next start on a later frame. The parallel download limit grows by one per saved
 * file, up to three, and drops to one after any failure that was not a cancellation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Sh.ResourceLoading.Requests;
using Sh.ServerInteraction;
using Sh.UI;
using Sh.UnityUI;
using UnityEngine;
using Sh.Utils;
using Sh.Utils.Log;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.ResourceLoading.LoaderFromServer
{
    public class ResourceLoader
    {
        /// <summary>
        /// Where GetFilePlacement found the listed version of a file; Downloaded is checked before
        /// Builtin.
        /// </summary>
        private enum FilePlacement
        {
            NoFile,
            Builtin,
            Downloaded
        }
        /// <summary>
        /// Attempts allowed per version before a size mismatch or network failure becomes final;
        /// MarkAsOutdatedVersionAndPrepareRetry resets the count.
        /// </summary>
        private const int MaxAttemptsCount = 3;
        private const int MinSimultaneousLoadings = 1;
        private const int MaxSimultaneousLoadings = 3;
        /// <summary>
        /// Current cap on loaders in _loadingRequests, kept between MinSimultaneousLoadings and
        /// MaxSimultaneousLoadings by IncreaseMaxSimultaneousLoadingsCount and
        /// ResetMaxSimultaneousLoadingsCount.
        /// </summary>
        private int _currentSimultaneousLoadings = MinSimultaneousLoadings;
        /// <summary>
        /// Loaders waiting to start, in start order. They move to _loadingRequests in
        /// TryStartNextLoader, and OnOneResourceComplete takes a finished loader out of both
        /// collections before any requeue.
        /// </summary>
        private readonly SingleResourceLoaderCollection _queuedRequests = new SingleResourceLoaderCollection();
        private readonly SingleResourceLoaderCollection _loadingRequests = new SingleResourceLoaderCollection();

        private readonly IResourceLoaderFilesContainer _builtin = new BuiltinFilesContainer();
        /// <summary>
        /// Downloaded files live at GetDownloadedFilePath(name).
        /// </summary>
        private readonly IResourceLoaderFilesContainer _downloaded = new DownloadedFilesContainer(GetDownloadedFilePath);
        private readonly ResourcesVersions _resourcesVersions;

        public ResourceLoader(ResourcesVersions resourcesVersions)
        {
            _resourcesVersions = resourcesVersions;
        }

        /// <summary>
        /// Removes the downloaded copy only when ContainsFile finds the listed version in one of
        /// the stores; otherwise nothing is deleted.
        /// </summary>
        public void Delete(string name)
        {
            if (!ContainsFile(name))
            {
                return;
            }
            _downloaded.RemoveFile(name);
        }

        /// <summary>
        /// Returns an already finished request when the listed version is on hand. Returns a
        /// finished failed one, with null content, when the name has no entry in ResourcesVersions.
        /// Otherwise the caller joins the loader already running or queued for the name, so several
        /// callers share one download. A new loader is created only when neither exists, and it may
        /// start at once if a slot is free.
        /// </summary>
        public IResourcesRequest<FakeRequestResult> LoadAsync(string name)
        {
            if (ContainsFile(name))
            {
                return new ReadyRequest<FakeRequestResult>(FakeRequestResult.Instance);
            }
            if (!_resourcesVersions.Contains(name))
            {
                Logger.Warning("ResourcesManager.LoadAsync resource versions does not contain file " + name);
                return new ReadyRequest<FakeRequestResult>(null);
            }
            // Any downloaded copy here does not match the listed version and size, because
            // ContainsFile was false, so it is removed before a new fetch.
            _downloaded.RemoveFile(name);
            if (_loadingRequests.Contains(name))
            {
                return _loadingRequests.Get(name).AddRequest();
            }
            if (_queuedRequests.Contains(name))
            {
                return _queuedRequests.Get(name).AddRequest();
            }
            // The loader fetches the version listed now; OnOneResourceComplete compares the
            // version it downloaded with the table again when it finishes.
            var loader = new SingleResourceLoader(name, OnOneResourceComplete, MaxAttemptsCount, _resourcesVersions.Version(name));
            _queuedRequests.Add(loader);
            TryStartNextLoader();
            return loader.AddRequest();
        }

        /// <summary>
        /// Called by a loader on success, on network failure and on cancellation. Success is
        /// accepted only when the downloaded version equals the table's version and the byte count
        /// equals the table's size; otherwise the loader is marked for retry. Afterwards a loader
        /// waiting for retry goes to the front of the queue and any other loader is disposed. If
        /// work remains, the next start is scheduled for a later frame.
        /// </summary>
        private void OnOneResourceComplete(SingleResourceLoader resource)
        {
            // Removing from both collections first lets a retry be requeued without leaving a
            // duplicate entry.
            _loadingRequests.TryRemove(resource);
            _queuedRequests.TryRemove(resource);
            if (resource.IsSuccess())
            {
                var name = resource.GetName();
                var hasVersionForRequiredFile = _resourcesVersions.Contains(name);
                if (hasVersionForRequiredFile)
                {
                    var version = resource.GetVersion();
                    var expectedVersion = _resourcesVersions.Version(name);
                    var versionMatch = version == expectedVersion;
                    var hasRequiredSize = resource.GetResult().Length == _resourcesVersions.Size(name);
                    // A version mismatch resets the attempt count and retries with the table's
                    // version.
                    if (!versionMatch)
                    {
                        Logger.Error("ResourceLoader.OnOneResourceComplete file " + name + " downloaded with old version: " + version + " required: " + expectedVersion);
                        resource.MarkAsOutdatedVersionAndPrepareRetry(expectedVersion);
                    }
                    else if (!hasRequiredSize)
                    {
                        var message = "ResourceLoader.OnOneResourceComplete file " + name + " downloaded with wrong size: " + resource.GetResult().Length + " required: " + _resourcesVersions.Size(name);
                        // Only the failure that uses up the last attempt logs an error, together
                        // with the first bytes of the payload; earlier ones log warnings.
                        // MarkAsInvalidDataAndPrepareRetry then either schedules a retry or
                        // finishes the loader as Failed.
                        if (resource.OutOfRetryAttempts())
                        {
                            Logger.Warning("Downloaded bytes: " + ByteUtils.GetFirstBytesAsPrintableString(resource.GetResult()));
                            Logger.Error(message);
                        }
                        else
                        {
                            Logger.Warning(message);
                        }
                        resource.MarkAsInvalidDataAndPrepareRetry();
                    }
                    else
                    {
                        // The byte count is converted to mebibytes and compared with
                        // DeviceUtils.GetFreeSpace(); for example, 5,242,880 bytes gives 5.0. When
                        // the file does not fit, the result becomes FailedNoFreeSpace and a dialog
                        // whose button calls Main.CloseGame is shown. The method then returns at
                        // once, skipping the retry, dispose and next-start steps below.
                        if (resource.GetResult().Length / 1048576.0 > DeviceUtils.GetFreeSpace())
                        {
                            resource.SetNoFreeSpace();
                            GuiFactory.ShowResourceLoadError("LID.NoFreeSpaceDialog.Title", "LID.NoFreeSpaceDialog.Text", "LID.NoFreeSpaceDialog.Button.Exit", Main.CloseGame);
                            return;
                        }
                        _downloaded.SaveFile(name, resource.GetResult(), version);
                        // Each saved file raises the cap by one, so two saves from the start value
                        // of 1 allow 3 loaders.
                        IncreaseMaxSimultaneousLoadingsCount();
                    }
                }
                else
                {
                    Logger.Error("ResourceLoader.OnOneResourceComplete missing file " + name + " on server");
                }
            }
            else if (!resource.IsCancelled())
            {
                // A network failure drops the cap back to one; cancellations leave it unchanged.
                ResetMaxSimultaneousLoadingsCount();
            }
            if (resource.ShouldRetry())
            {
                // AttemptsCount counts starts so far, so after the first failed start this reads
                // 2/3. After a version mismatch the count was reset to 0, and it reads 1/3.
                Logger.Warning("ResourceLoader failed '" + resource.GetName() + "' : scheduled retry " + (resource.AttemptsCount + 1) + "/" + MaxAttemptsCount);
                // Retries go ahead of fresh loaders; TryStartNextLoader holds them until the
                // reconnect delay has passed.
                _queuedRequests.AddToFront(resource);
            }
            else
            {
                if (!resource.IsSuccess())
                {
                    if (!resource.IsCancelled())
                    {
                        ErrorHandler.LogError("ResourceLoader failed '" + resource.GetName() + "'", Statistics.ClientErrorType.ResourceLoaderError);
                    }
                    else
                    {
                        Logger.Warning("ResourceLoader cancelled: '" + resource.GetName() + "'");
                    }
                    ErrorHandler.CheckAndReportBadNetworkState();
                }
                // Clears the loader's handle list and callback; handles already given out keep
                // reading its final state.
                resource.Dispose();
            }
            if (_queuedRequests.Count() > 0)
            {
                // The next start runs on a later frame through a coroutine on Main, not inside
                // this callback.
                Main.Instance.StartCoroutine(TryStartNextLoaderWithDelay());
            }
        }

        private void IncreaseMaxSimultaneousLoadingsCount()
        {
            if (_currentSimultaneousLoadings < MaxSimultaneousLoadings)
            {
                _currentSimultaneousLoadings++;
                Sh.Utils.Log.Logger.Log("ResourceLoader.IncreaseMaxSimultaneousLoadingsCount: " + _currentSimultaneousLoadings);
            }
        }

        public void ResetMaxSimultaneousLoadingsCount()
        {
            _currentSimultaneousLoadings = MinSimultaneousLoadings;
            Sh.Utils.Log.Logger.Log("ResourceLoader.ResetMaxSimultaneousLoadingsCount: " + _currentSimultaneousLoadings);
        }


        /// <summary>
        /// With no delay it waits a single frame; otherwise it waits delay seconds through
        /// WaitForSeconds, then tries to start the next loader.
        /// </summary>
        private IEnumerator TryStartNextLoaderWithDelay(float delay = 0)
        {
            if (delay > 0)
            {
                yield return new WaitForSeconds(delay);
            }
            else
            {
                yield return null;
            }
            TryStartNextLoader();
        }

        /// <summary>
        /// Starts at most one loader per call, from the front of the queue, and only while fewer
        /// than _currentSimultaneousLoadings are loading. A front loader that failed before stays
        /// queued until its reconnect delay plus 0.05 seconds has passed. A loader with errors
        /// never starts beside others, and nothing starts beside an oldest running loader that had
        /// errors. After a start, another call is scheduled for the next frame to fill the
        /// remaining slots.
        /// </summary>
        private void TryStartNextLoader()
        {
            if (_queuedRequests.Count() == 0 || _loadingRequests.Count() >= _currentSimultaneousLoadings)
            {
                return;
            }
            var request = _queuedRequests.Front();
            if (request.HadErrors() && request.GetLeftSecondsToRetry() > 0)
            {
                // Example: a reconnect delay of 2 s and a failure 0.5 s ago give a wait of 1.55 s.
                Main.Instance.StartCoroutine(TryStartNextLoaderWithDelay(request.GetLeftSecondsToRetry() + 0.05f));
            }
            else
            {
                if (_loadingRequests.Count() > 0 && (request.HadErrors() || _loadingRequests.Front().HadErrors()))
                {
                    return;
                }
                _loadingRequests.Add(request);
                _queuedRequests.Remove(request);
                // Restart counts the attempt and sends the HTTP request.
                request.Restart();
                Main.Instance.StartCoroutine(TryStartNextLoaderWithDelay());
            }
        }


        /// <summary>
        /// Example: the name "ui/atlas.bin" maps to persistentDataPath/Assets/ui/atlas.bin.
        /// </summary>
        public static string GetDownloadedFilePath(string name)
        {
            return Path.Combine(Application.persistentDataPath, Path.Combine("Assets/", name));
        }

        public bool ContainsFile(string name)
        {
            return GetFilePlacement(name) != FilePlacement.NoFile;
        }

        /// <summary>
        /// A table version of 0 counts as no file, without checking either store. When both stores
        /// hold the listed version and size, the downloaded store is chosen.
        /// </summary>
        private FilePlacement GetFilePlacement(string name)
        {
            var version = _resourcesVersions.Version(name);
            if (version == 0)
            {
                return FilePlacement.NoFile;
            }
            if (_downloaded.ContainsWithVersion(name, version, _resourcesVersions.Size(name)))
            {
                return FilePlacement.Downloaded;
            }
            if (_builtin.ContainsWithVersion(name, version, _resourcesVersions.Size(name)))
            {
                return FilePlacement.Builtin;
            }
            return FilePlacement.NoFile;
        }

        /// <summary>
        /// Returns null, with an error logged, when neither store holds the listed version.
        /// </summary>
        public byte[] GetFileData(string name)
        {
            switch (GetFilePlacement(name))
            {
                case FilePlacement.Downloaded:
                    return _downloaded.GetFileData(name);
                case FilePlacement.Builtin:
                    return _builtin.GetFileData(name);
            }
            Logger.Error("ResourceLoader.GetFileData no file " + name);
            return null;
        }

        /// <summary>
        /// Returns the downloaded copy only when it matches the listed version and size; otherwise
        /// it reads the builtin store with no version check.
        /// </summary>
        public byte[] GetBuiltin(string name)
        {
            if (_resourcesVersions.Contains(name) && _downloaded.ContainsWithVersion(name, _resourcesVersions.Version(name), _resourcesVersions.Size(name)))
            {
                return _downloaded.GetFileData(name);
            }
            
            return _builtin.GetFileData(name);
        }

        /// <summary>
        /// Same lookup as GetFileData, but the file is returned as a WWW from whichever store holds
        /// it.
        /// </summary>
        public WWW GetFileAsWWW(string name)
        {
            switch (GetFilePlacement(name))
            {
                case FilePlacement.Downloaded:
                    return _downloaded.GetFileAsWWW(name);
                case FilePlacement.Builtin:
                    return _builtin.GetFileAsWWW(name);
            }
            Logger.Error("ResourceLoader.GetFileAsWWW no file " + name);
            return null;
        }

        /// <summary>
        /// Reads straight from the table; GetFilePlacement treats a value of 0 as no file.
        /// </summary>
        public long GetServerVersion(string name)
        {
            return _resourcesVersions.Version(name);
        }
    }
}

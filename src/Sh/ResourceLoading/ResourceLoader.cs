/*
 * Serves resource files to the game and downloads missing or outdated ones from the server. A file
 * counts as present when a downloaded copy, or else a built-in one, matches the version and size
 * listed in ResourcesVersions. LoadAsync merges requests for one name into a single
 * SingleResourceLoader in the waiting queue; TryStartNextLoader moves loaders into the loading set
 * up to a limit, and each reports back through OnOneResourceComplete, which validates and saves
 * the data, re-queues retries at the front and starts the next loader on a later frame. The
 * parallel limit starts at 1, grows by one per saved file up to 3, and drops to 1 after a failure.
 */
using Sh.Utils.Log;
using UnityEngine;
using System.Collections;
using Log = Sh.Utils.Log;
using Sh.UI;
using Sh.UnityUI;
using Sh.Utils;
using System;
using System.IO;

namespace Sh.ResourceLoading
{
    public class ResourceLoader
    {
        /// <summary>
        /// Where GetFilePlacement found a valid copy; a downloaded copy is preferred over a
        /// built-in one.
        /// </summary>
        private enum FilePlacement
        {
            NoFile,
            Builtin,
            Downloaded
        }

        private const int MaxAttemptsCount = 3;

        private const int MinSimultaneousLoadings = 1;
        private const int MaxSimultaneousLoadings = 3;

        private readonly ResourcesVersions _resourcesVersions;

        /// <summary>
        /// Loaders waiting to start, in start order; retries are inserted at the front.
        /// </summary>
        private readonly SingleResourceLoaderCollection _queuedRequests = new SingleResourceLoaderCollection();
        /// <summary>
        /// Loaders currently downloading; a new one starts only while this holds fewer than
        /// _currentSimultaneousLoadings.
        /// </summary>
        private readonly SingleResourceLoaderCollection _loadingRequests = new SingleResourceLoaderCollection();
        private readonly IResourceLoaderFilesContainer _builtin = new BuiltinFilesContainer();
        private readonly IResourceLoaderFilesContainer _downloaded = new DownloadedFilesContainer(GetDownloadedFilePath);

        /// <summary>
        /// Current parallel download limit, kept between MinSimultaneousLoadings and
        /// MaxSimultaneousLoadings.
        /// </summary>
        private int _currentSimultaneousLoadings = MinSimultaneousLoadings;
        
        public ResourceLoader(ResourcesVersions resourcesVersions)
        {
            _resourcesVersions = resourcesVersions;
        }

        /// <summary>
        /// Only the downloaded copy is removed; a matching built-in copy stays, so ContainsFile can
        /// still be true afterwards.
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
        /// Returns an already finished request when a valid copy exists, and a finished request
        /// with a null result when the server list lacks the name. A call for a name already queued
        /// or loading gets a new handle on the same loader instead of a second download.
        /// </summary>
        public IResourcesRequest<FakeRequestResult> LoadAsync(string name)
        {
            if (ContainsFile(name))
            {
                return new ReadyRequest<FakeRequestResult>(FakeRequestResult.Instance);
            }
            if (!_resourcesVersions.Contains(name))
            {
                Log.Logger.Warning("ResourcesManager.LoadAsync resource versions does not contain file " + name);
                return new ReadyRequest<FakeRequestResult>(null);
            }

            // Reaching here means no local copy passed the version and size check, so a stale
            // downloaded file is deleted before downloading.
            _downloaded.RemoveFile(name);

            if (_loadingRequests.Contains(name))
            {
                return _loadingRequests.Get(name).AddRequest();
            }

            if (_queuedRequests.Contains(name))
            {
                return _queuedRequests.Get(name).AddRequest();
            }

            // The loader starts with the server's current version, which it sends with each
            // request.
            var newResource = new SingleResourceLoader(name, OnOneResourceComplete, MaxAttemptsCount, _resourcesVersions.Version(name));
            _queuedRequests.Add(newResource);
            TryStartNextLoader();
            return newResource.AddRequest();
        }

        /// <summary>
        /// Called by a SingleResourceLoader on success, failure or cancellation. The loader is
        /// first taken out of both collections; then the data is saved, the loader is re-queued for
        /// a retry, or it is finished with an error; finally the next start is scheduled if
        /// anything is waiting.
        /// </summary>
        private void OnOneResourceComplete(SingleResourceLoader resource)
        {
            _loadingRequests.TryRemove(resource);
            _queuedRequests.TryRemove(resource);

            if (resource.IsSuccess())
            {
                string name = resource.GetName();
                bool serverContainsFile = _resourcesVersions.Contains(name);
                if (serverContainsFile)
                {
                    long loadedResourceVersion = resource.GetVersion();
                    long actualResourceVersion = _resourcesVersions.Version(name);
                    // The server list can change while a download runs; a version mismatch
                    // restarts the download with the new version and a fresh attempt count.
                    bool isVersionCorrect = loadedResourceVersion == actualResourceVersion;

                    bool isSizeCorrect = resource.GetResult().Length == _resourcesVersions.Size(name);
                    if (!isVersionCorrect)
                    {
                        Log.Logger.Error("ResourceLoader.OnOneResourceComplete file " + name + " downloaded with old version: " + loadedResourceVersion + " required: " + actualResourceVersion);
                        resource.MarkAsOutdatedVersionAndPrepareRetry(actualResourceVersion);
                    }
                    else if (!isSizeCorrect)
                    {
                        var message = ("ResourceLoader.OnOneResourceComplete file " + name + " downloaded with wrong size: " + resource.GetResult().Length + " required: " + 
                                       _resourcesVersions.Size(name));
                        // The downloaded bytes are logged only when attempts are used up, so a
                        // repeated size mismatch is reported once as an error together with a
                        // sample of the content.
                        if (resource.OutOfRetryAttempts())
                        {
                            Log.Logger.Warning("Downloaded bytes: " + ByteUtils.GetFirstBytesAsPrintableString(resource.GetResult()));
                            Log.Logger.Error(message);
                        }
                        else
                        {
                            Log.Logger.Warning(message);
                        }

                        resource.MarkAsInvalidDataAndPrepareRetry();
                    }
                    else
                    {
                        // Bytes are converted to megabytes for the comparison; for example
                        // 5,242,880 bytes gives 5.0.
                        double resourceSize = resource.GetResult().Length / (1024.0 * 1024.0);
                        if (resourceSize > DeviceUtils.GetFreeSpace())
                        {
                            // Returns without re-queuing or disposing the loader and without
                            // starting the next one; the dialog's button closes the game.
                            resource.SetNoFreeSpace();

                            GuiFactory.ShowResourceLoadError("LID.NoFreeSpaceDialog.Title", "LID.NoFreeSpaceDialog.Text", "LID.NoFreeSpaceDialog.Button.Exit", Main.CloseGame);
                            return;
                        }

                        _downloaded.SaveFile(name, resource.GetResult(), actualResourceVersion);
                        // Each saved file allows one more parallel download, up to
                        // MaxSimultaneousLoadings.
                        IncreaseMaxSimultaneousLoadingsCount();
                    }
                }
                else
                {
                    Log.Logger.Error("ResourceLoader.OnOneResourceComplete missing file " + name + " on server");
                }
            }
            else if (!resource.IsCancelled())
            {
                // A failure that is not a cancellation drops back to one download at a time.
                ResetMaxSimultaneousLoadingsCount();
            }

            if (resource.ShouldRetry())
            {
                // AttemptsCount + 1 is the number of the attempt that will run next.
                Log.Logger.Warning("ResourceLoader failed '" + resource.GetName() + "' : scheduled retry " + (resource.AttemptsCount + 1) + "/" + MaxAttemptsCount);
                // Retries go ahead of new requests; TryStartNextLoader still waits out the
                // reconnect delay before restarting them.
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
                        Log.Logger.Warning("ResourceLoader cancelled: '" + resource.GetName() + "'");
                    }
                    // Runs for every final failure, whether cancelled or not.
                    ErrorHandler.CheckAndReportBadNetworkState(false);
                }
                resource.Dispose();
            }

            if (_queuedRequests.Count() > 0)
            {
                Main.Instance.StartCoroutine(TryStartNextLoaderWithDelay());
            }
        }

        private void IncreaseMaxSimultaneousLoadingsCount()
        {
            if (_currentSimultaneousLoadings < MaxSimultaneousLoadings)
            {
                ++_currentSimultaneousLoadings;
                Log.Logger.Log("ResourceLoader.IncreaseMaxSimultaneousLoadingsCount: " + _currentSimultaneousLoadings);
            }
        }

        public void ResetMaxSimultaneousLoadingsCount()
        {
            _currentSimultaneousLoadings = MinSimultaneousLoadings;
            Log.Logger.Log("ResourceLoader.ResetMaxSimultaneousLoadingsCount: " + _currentSimultaneousLoadings);
        }

        /// <summary>
        /// Waits the given seconds, or one frame when the delay is zero, then tries to start a
        /// loader.
        /// </summary>
        private IEnumerator TryStartNextLoaderWithDelay(float delay = 0.0f)
        {
            if (delay > 0.0f)
            {
                yield return new WaitForSeconds(delay);
            }
            else
            {
                yield return null;
            }
            TryStartNextLoader();
        }

        private void TryStartNextLoader()
        {
            if (_queuedRequests.Count() == 0 || _loadingRequests.Count() >= _currentSimultaneousLoadings)
            {
                return;
            }

            var newRequest = _queuedRequests.Front();
            // A loader that failed before is not restarted until the reconnect delay since its
            // last failure has passed; the extra 0.05 s makes sure the delay has run out when the
            // coroutine fires.
            if (newRequest.HadErrors() && newRequest.GetLeftSecondsToRetry() > 0.0f)
            {
                Main.Instance.StartCoroutine(TryStartNextLoaderWithDelay(newRequest.GetLeftSecondsToRetry() + 0.05f));
                return;
            }

            // A loader with errors never runs alongside another: it waits while anything is
            // loading, and nothing new starts while the first loading one has errors.
            if (_loadingRequests.Count() > 0)
            {
                if (newRequest.HadErrors() || _loadingRequests.Front().HadErrors())
                {
                    return;
                }
            }

            _loadingRequests.Add(newRequest);
            _queuedRequests.Remove(newRequest);
            newRequest.Restart();
            // At most one loader starts per call; the call repeats next frame, so the loading set
            // fills up to the limit one loader per frame.
            Main.Instance.StartCoroutine(TryStartNextLoaderWithDelay());
        }

        /// <summary>
        /// Static, so it can be handed to DownloadedFilesContainer in a field initializer; gives
        /// "&lt;persistentDataPath&gt;/Assets/&lt;name&gt;".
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
        /// Version 0 from ResourcesVersions means the name is unusable. The downloaded container is
        /// checked first, so a valid download wins over a built-in copy.
        /// </summary>
        private FilePlacement GetFilePlacement(string name)
        {
            long version = _resourcesVersions.Version(name);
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
        /// Загружает данные из файла
        /// Возвращает null, если файл не существует
        /// </summary>
        /// <returns>Данные из файла</returns>
        public byte[] GetFileData(string name)
        {
            switch (GetFilePlacement(name))
            {
                case FilePlacement.Downloaded:
                    return _downloaded.GetFileData(name);
                case FilePlacement.Builtin:
                    return _builtin.GetFileData(name);
                default:
                    Log.Logger.Error("ResourceLoader.GetFileData no file " + name);
                    return null;
            }
        }

        /// <summary>
        /// Same as GetFileData, but for some files which in plugins folder
        /// </summary>
        public byte[] GetBuiltin(string name)
        {
            // Uses a downloaded copy only if it matches the server version and size; otherwise
            // reads the built-in one with no version check.
            if (_resourcesVersions.Contains(name) && _downloaded.ContainsWithVersion(name, _resourcesVersions.Version(name), _resourcesVersions.Size(name)))
            {
                return _downloaded.GetFileData(name);
            }
            return _builtin.GetFileData(name);
        }

        /// <summary>
        /// Загружает данные из файла в виде объекта WWW
        /// Возвращает null, если файл не существует
        /// </summary>
        /// <param name="name">Имя файла</param>
        /// <returns>Объект WWW с данными из файла</returns>
        public WWW GetFileAsWWW(string name)
        {
            switch (GetFilePlacement(name))
            {
                case FilePlacement.Downloaded:
                    return _downloaded.GetFileAsWWW(name);
                case FilePlacement.Builtin:
                    return _builtin.GetFileAsWWW(name);
                default:
                    Log.Logger.Error("ResourceLoader.GetFileAsWWW no file " + name);
                    return null;
            }
        }

        /// <summary>
        /// Gives the version listed in ResourcesVersions, not the version of any local copy.
        /// </summary>
        public long GetServerVersion(string name)
        {
            return _resourcesVersions.Version(name);
        }
        
    }
}

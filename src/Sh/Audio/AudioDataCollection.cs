/*
 * Builds and caches a lookup of audio definitions keyed by id, read from two local JSON resources
 * (music first, then sounds) through the resources manager. Initialize must run before Find. It
 * rebuilds the dictionary when none exists, or when either resource's server version differs from
 * the one recorded at the last successful load. A missing or unparsable resource deletes that
 * local copy, shows a reload dialog and leaves the collection uninitialized. Once initialized,
 * Find returns a stored entry or an empty one instead of null.
 */
namespace Sh.Audio {
    using System;
    using System.Collections.Generic;
    using JetBrains.Annotations;
    using ResourceLoading;
    using SimpleJSON;
    using UI;
    using Utils.Log;

    internal class AudioDataCollection {
        #region Fields

        private static AudioDataCollection _instance;

        /// <summary>
        /// Stays null until both resources load, and is reset to null on any failure, so
        /// IsInitialized reflects only a complete load.
        /// </summary>
        private Dictionary<string, AudioData> _data;

        private const string _musicName = "assets/audio/music.json";
        private const string _soundsName = "assets/audio/sounds.json";

        /// <summary>
        /// -1 means no load has succeeded yet. Both versions are recorded only after both files
        /// parse, so a partial failure makes the next Initialize reload both files.
        /// </summary>
        private static long _lastMusicVersion = -1;
        private static long _lastSoundsVersion = -1;
        
        #endregion

        #region Singleton

        public static AudioDataCollection Instance => _instance ?? (_instance = new AudioDataCollection());

        #endregion

        #region Main properties

        [NotNull]
        public AudioData Find(string id) {
            if (!IsInitialized()) {
                Logger.Error("AudioData not initialized!");
                return AudioData.CreateEmpty(id);
            }

            // The empty placeholder is stored so that later lookups of the same unknown id return
            // it without logging the error again.
            if (!_data.TryGetValue(id, out var result)) {
                Logger.ErrorFormat("Can't find AudioData with id '{0}'", id);
                result = AudioData.CreateEmpty(id);
                _data[id] = result;
            }

            return result;
        }

        public bool IsInitialized() {
            return _data != null;
        }

        public void Initialize() {
            var resourcesManager = Main.Instance.ResourcesManager;
            if (_data == null || _lastMusicVersion != resourcesManager.GetServerVersion(_musicName) ||
                _lastSoundsVersion != resourcesManager.GetServerVersion(_soundsName)) {
                _data = new Dictionary<string, AudioData>();
                // Music is parsed into the dictionary first, so if an id appears in both files the
                // music entry is kept and the sounds entry only logs a warning.
                if (!LoadResource(_data, _musicName)) {
                    _data = null;
                    return;
                }

                if (!LoadResource(_data, _soundsName)) {
                    _data = null;
                    return;
                }

                _lastMusicVersion = resourcesManager.GetServerVersion(_musicName);
                _lastSoundsVersion = resourcesManager.GetServerVersion(_soundsName);
            }

            Logger.Log("AudioDataCollection.Initialize complete");
        }

        private static bool LoadResource(Dictionary<string, AudioData> data, string resourceName) {
            var resourcesManager = Main.Instance.ResourcesManager;
            var asset = resourcesManager.GetLocal<string>(resourceName);

            if (asset == null) {
                ErrorHandler.LogError("Failed to getLocal " + resourceName, Statistics.ClientErrorType.FailedToLoadResource);
                // The same cleanup and dialog run whether the asset is absent or throws while
                // parsing, and both paths return false.
                resourcesManager.Delete(resourceName);
                ShowResourceLoadError();
                return false;
            }

            try {
                ParseData(data, asset);
            }
            catch (Exception e) {
                ErrorHandler.LogError("Failed to parse " + resourceName + " exception " + e, Statistics.ClientErrorType.FailedToLoadResource);
                resourcesManager.Delete(resourceName);
                ShowResourceLoadError();
                return false;
            }

            return true;
        }

        private static void ShowResourceLoadError() {
            GuiFactory.ShowResourceLoadError("LID.FacebookLogoutDialog.Title", "LID.Errors.DefaultDescription",
                "LID.Common.Reload", () => Main.Instance.SceneController.Reload(ReloadReason.FromError));
        }

        private static void ParseData(Dictionary<string, AudioData> data, string asset) {
            var json = JSONNode.Parse(asset);
            var aArray = json.AsArray;
            // Each element of the top-level array becomes one AudioData. When a later element has
            // an id already present, it is skipped rather than overwriting the earlier one.
            foreach (JSONNode it in aArray) {
                AudioData rule = new AudioData(it);
                if (!data.ContainsKey(rule.Id)) {
                    data.Add(rule.Id, rule);
                }
                else {
                    Logger.Warning("Double definition audio data with id " + rule.Id);
                }
            }
        }

        #endregion
    }
}

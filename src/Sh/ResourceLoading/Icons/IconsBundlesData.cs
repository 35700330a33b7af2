/*
 * IconsManifest parses a JSON object whose keys are bundle names and whose values hold an "icons"
 * array and a "doNotUnloadOnNoReferences" flag. From it, it builds two maps: icon name to bundle
 * name, and bundle name to IconsBundleData. A lookup for an unknown icon logs an error and returns
 * the shared ErrorInstance, which is not marked to unload.
 */
using System;
using System.Collections.Generic;
using Sh.Utils.Log;
using SimpleJSON;

namespace Sh.ResourceLoading.Icons {
    public class IconsBundleData {
        public static readonly IconsBundleData ErrorInstance = new IconsBundleData(string.Empty, false);

        public readonly bool ShouldUnloadOnNoReferences;

        private readonly string _fullPath;

        public IconsBundleData(string name, bool shouldUnloadOnNoReferences) {
            // The name is prefixed, so the bundle "Preload_ui" gets the path
            // "assets/icons/Preload_ui"; IsPreloaded tests that same prefix.
            _fullPath = "assets/icons/" + name;
            ShouldUnloadOnNoReferences = shouldUnloadOnNoReferences;
        }

        public bool IsPreloaded() {
            // A plain prefix test: any bundle name that starts with "Preload" counts as preloaded.
            return GetFullPath().StartsWith("assets/icons/Preload");
        }

        public string GetFullPath() {
            return _fullPath;
        }
    }

    public class IconsManifest {
        private readonly Dictionary<string, string> _iconNameToBundleName = new Dictionary<string, string>();
        private readonly Dictionary<string, IconsBundleData> _bundleNameToData = new Dictionary<string, IconsBundleData>();

        public void SetData(string jsonString) {
            // Both maps are cleared before the input is checked, so empty input leaves the
            // manifest empty. A parse failure partway through keeps the entries added before it.
            _iconNameToBundleName.Clear();
            _bundleNameToData.Clear();

            if (string.IsNullOrEmpty(jsonString)) {
                Logger.Error("IconsManifest.SetData jsonString is null or empty");
                return;
            }
            try {
                JSONNode iconsBundles = JSON.Parse(jsonString);

                foreach (KeyValuePair<string, JSONNode> pair in iconsBundles.AsObject.Dict) {
                    string bundleName = pair.Key;
                    JSONClass data = pair.Value.AsObject;
                    JSONArray icons = data["icons"].AsArray;
                    // The flag is inverted: a bundle is unloaded on no references unless the flag
                    // is true.
                    bool bundleShouldUnloadOnNoReferences = !data["doNotUnloadOnNoReferences"].AsBool;
					
                    _bundleNameToData[bundleName] = new IconsBundleData(bundleName, bundleShouldUnloadOnNoReferences);

                    foreach (JSONNode icon in icons) {
                        // An icon listed under several bundles maps to whichever of them is parsed
                        // last.
                        _iconNameToBundleName[icon.AsString] = bundleName;
                    }
                }
            }
            catch (Exception exception) {
                ErrorHandler.ReportExceptionLegacy("IconsManifest.SetData parse exception", exception);
            }
        }

        public bool Contains(string iconName) {
            return _iconNameToBundleName.ContainsKey(iconName);
        }

        private string GetBundleName(string iconName) {
            if (!Contains(iconName)) {
                Logger.Error("IconsManifest.GetBundleName no bundle");
                return string.Empty;
            }

            return _iconNameToBundleName[iconName];
        }

        public IconsBundleData GetBundleForIcon(string iconName) {
            string bundleName = GetBundleName(iconName);

            if (string.IsNullOrEmpty(bundleName)) {
                return IconsBundleData.ErrorInstance;
            }

            // Safe to index directly, because SetData adds every bundle name to both maps
            // together.
            return _bundleNameToData[bundleName];
        }
    }
}

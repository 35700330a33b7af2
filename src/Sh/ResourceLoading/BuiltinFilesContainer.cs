/*
 * Read-only file container backed by TextAssets under the Resources path "Preload/". On first use
 * it lazily reads a version table from the "Preload/builtin" asset, and lookups compare against
 * that table. File data is loaded from "Preload/<name>.<version>". Saving, removing and WWW access
 * throw InvalidOperationException.
 */
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.ResourceLoading {
  class BuiltinFilesContainer : IResourceLoaderFilesContainer {
    private ResourcesVersions _versions;

    public BuiltinFilesContainer() {
    }

    public void RemoveFile(string name) {
      throw new System.InvalidOperationException("BuiltinFilesContainer cannot remove files");
    }

    public void SaveFile(string name, byte[] bytes, long version) {
      throw new System.InvalidOperationException("BuiltinFilesContainer cannot save files");
    }

    /// <summary>
    /// A file counts as present only when both its version and its size match the server's; a
    /// version match with a different size is logged as an error and treated as absent.
    /// </summary>
    public bool ContainsWithVersion(string name, long serverVersion, long size) {
      LazyInit();
      if (!_versions.Contains(name) || _versions.Version(name) != serverVersion) {
        return false;
      }
      
      if (_versions.Size(name) != size) {
        Logger.Error("BuiltinFilesContainer same version wrong size : " + name);
        return false;
      }

      return true;
    }

    public byte[] GetFileData(string name) {
      LazyInit();
      // E.g. name "icons" at version 12 resolves to "Preload/icons.12".
      var bundleName = GetFolder() + name + "." + _versions.Version(name);
      var asset = UnityEngine.Resources.Load<TextAsset>(bundleName);
      if (asset == null) {
        Logger.Error("BuiltinFilesContainer.GetFileData no resource for " + name + " (" + bundleName + ")");
        return null;
      }

      return asset.bytes;
    }

    public WWW GetFileAsWWW(string name) {
      throw new System.InvalidOperationException("BuiltinFilesContainer cannot load files as WWW");
    }

    private void LazyInit() {
      if (_versions == null) {
        _versions = new ResourcesVersions();
        var asset = UnityEngine.Resources.Load<TextAsset>(GetManifestFileName());
        _versions.LoadFromString(asset.text);
      }
    }

    private static string GetFolder() {
      return "Preload/";
    }

    private static string GetManifestFileName() {
      return GetFolder() + "builtin";
    }
  }
}

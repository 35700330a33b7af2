/*
 * Read-only file container backed by Unity Resources under "Preload/". On the first query, the
 * "Preload/builtin" manifest is read into a ResourcesVersions table. A file is then loaded as a
 * TextAsset at "Preload/<name>.<version>": for example, name "a.json" at version 7 gives
 * "Preload/a.json.7". Saving, removing and WWW access all throw InvalidOperationException.
 */
using System;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.ResourceLoading.LoaderFromServer
{
    /// <summary>
    /// Do not remove or save files from builtin folder
    /// </summary>
    class BuiltinFilesContainer : IResourceLoaderFilesContainer
    {
        /// <summary>
        /// Null until LazyInit loads the builtin manifest; both query methods call LazyInit first.
        /// </summary>
        private ResourcesVersions _versions;

        public void RemoveFile(string name)
        {
            throw new InvalidOperationException("BuiltinFilesContainer cannot remove files");
        }

        public void SaveFile(string name, byte[] bytes, long version)
        {
            throw new InvalidOperationException("BuiltinFilesContainer cannot save files");
        }

        public bool ContainsWithVersion(string name, long serverVersion, long size)
        {
            LazyInit();

            // A name that is absent or has another version is simply not contained. Only a size
            // mismatch at the matching version is logged as an error.
            if (!_versions.Contains(name) || _versions.Version(name) != serverVersion)
            {
                return false;
            }

            if (_versions.Size(name) != size)
            {
                Logger.Error("BuiltinFilesContainer same version wrong size : " + name);
                return false;
            }
            return true;
        }

        public byte[] GetFileData(string name)
        {
            LazyInit();

            string resourceName = GetFolder() + name + "." + _versions.Version(name);
            TextAsset resource = Resources.Load<TextAsset>(resourceName);
            if (resource == null)
            {
                Logger.Error(
                    "BuiltinFilesContainer.GetFileData no resource for " + name + " (" + resourceName + ")");
                return null;
            }             

            return resource.bytes;
        }

        public WWW GetFileAsWWW(string name)
        {
            throw new InvalidOperationException("BuiltinFilesContainer cannot load files as WWW");
        }

        private void LazyInit()
        {
            if (_versions == null)
            {
                _versions = new ResourcesVersions();
                var manifest = Resources.Load<TextAsset>(GetManifestFileName());
                _versions.LoadFromString(manifest.text);
            }
        }

        private static string GetFolder()
        {
            return "Preload/";
        }

        private static string GetManifestFileName()
        {
            return GetFolder() + "builtin";
        }
    }
}

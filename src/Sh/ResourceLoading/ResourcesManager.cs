/*
 * Entry point for the game's resources. Versioned files are fetched and stored by a ResourceLoader
 * built on the given versions, and built-in files are read through the same loader. Convert turns
 * raw bytes into the requested type. The manager also acts as the delegate of each
 * LoadAndGetResourceRequest it creates. It supplies the delete, preload and local-read steps
 * through explicit interface members that route back to its public methods.
 */
using System.Text;
using Sh.ResourceLoading.AssetBundles;
using Sh.ResourceLoading.Icons;
using Sh.ResourceLoading.LoaderFromServer;
using Sh.ResourceLoading.Requests;
using UnityEngine;

namespace Sh.ResourceLoading
{
    /// <summary>
    /// Resources of the game: files of the manifest are loaded from the server and kept on disk by
    /// the resource loader, built-in files come with the program. A file is read as text (UTF-8),
    /// as bytes or as an asset bundle.
    /// </summary>
    public class ResourcesManager : IResourcesManager, ILoadAndGetResourceRequestDelegate
    {
        private readonly ResourcesVersions _resourcesVersions;
        private readonly LoaderFromServer.ResourceLoader _loader;

        public ResourcesManager(ResourcesVersions resourcesVersions)
        {
            _resourcesVersions = resourcesVersions;
            _loader = new LoaderFromServer.ResourceLoader(resourcesVersions);
            Icons = new ResourcesIconsImpl();
            AssetBundles = new AssetBundlesCollection();
        }

        public Icons.ResourcesIcons Icons { get; private set; }

        public IAssetBundlesCollection AssetBundles { get; private set; }

        public void Delete(string name)
        {
            _loader.Delete(name);
        }

        public T GetLocal<T>(string name) where T : class
        {
            // Returns null when the loader has no data for the name, or when T is not a supported
            // type.
            return Convert<T>(_loader.GetFileData(name));
        }

        public T GetBuiltin<T>(string name) where T : class
        {
            return Convert<T>(_loader.GetBuiltin(name));
        }

        public IResourcesRequest<FakeRequestResult> PreloadAsync(string name)
        {
            return _loader.LoadAsync(name);
        }

        public IResourcesRequest<T> GetAsync<T>(string name) where T : class
        {
            // The request gets this manager as its delegate and drives loading through the
            // explicit interface methods below.
            return new LoadAndGetResourceRequest<T>(name, this);
        }

        public long GetServerVersion(string name)
        {
            return _loader.GetServerVersion(name);
        }

        public bool ContainsVersionedFile(string name)
        {
            // Checks only the version list, not whether the file is already on disk.
            return _resourcesVersions.Contains(name);
        }

        public void ResetMaxSimultaneousLoadingsCount()
        {
            _loader.ResetMaxSimultaneousLoadingsCount();
        }

        void ILoadAndGetResourceRequestDelegate.DeleteResource(string name)
        {
            Delete(name);
        }

        IResourcesRequest<FakeRequestResult> ILoadAndGetResourceRequestDelegate.CreatePreloadRequest(string name)
        {
            return PreloadAsync(name);
        }

        IResourcesRequest<T> ILoadAndGetResourceRequestDelegate.CreateLocalRequest<T>(string name)
        {
            // Reads the file synchronously and wraps the result, which may be null, in a
            // ReadyRequest.
            return new Requests.ReadyRequest<T>(GetLocal<T>(name));
        }

        private static T Convert<T>(byte[] data) where T : class
        {
            if (data == null)
            {
                return null;
            }
            // Types are compared exactly. Only byte[], string and AssetBundle are produced, and
            // any other T returns null.
            if (typeof(T) == typeof(byte[]))
            {
                return data as T;
            }
            if (typeof(T) == typeof(string))
            {
                // Decodes as UTF-8. A leading byte order mark, if present, stays in the string.
                return Encoding.UTF8.GetString(data) as T;
            }
            if (typeof(T) == typeof(AssetBundle))
            {
                // Builds a new AssetBundle from the bytes on every call, and nothing here caches
                // it.
                return AssetBundle.LoadFromMemory(data) as T;
            }
            return null;
        }
    }
}

/*
 * Entry point to resources: icons and asset bundles, local, built-in and async loading by name,
 * preloading, deletion, server version lookup and a reset of the simultaneous loading cap. Async
 * calls return IResourcesRequest handles for progress and result.
 */
using Sh.ResourceLoading.AssetBundles;
using Sh.ResourceLoading.Icons;
using Sh.ResourceLoading.Requests;

namespace Sh.ResourceLoading
{
    public interface IResourcesManager
    {
        Icons.ResourcesIcons Icons { get; }
        IAssetBundlesCollection AssetBundles { get; }
        void Delete(string name);
        T GetLocal<T>(string name) where T : class;
        T GetBuiltin<T>(string name) where T : class;
        IResourcesRequest<FakeRequestResult> PreloadAsync(string name);
        IResourcesRequest<T> GetAsync<T>(string name) where T : class;
        long GetServerVersion(string name);
        bool ContainsVersionedFile(string name);
        void ResetMaxSimultaneousLoadingsCount();
    }
}

/*
 * Delegate that deletes resources by name and creates preload requests or typed local load
 * requests.
 */
namespace Sh.ResourceLoading.Requests
{
    public interface ILoadAndGetResourceRequestDelegate
    {
        void DeleteResource(string name);
        IResourcesRequest<FakeRequestResult> CreatePreloadRequest(string name);
        IResourcesRequest<T> CreateLocalRequest<T>(string name) where T : class;
    }
}

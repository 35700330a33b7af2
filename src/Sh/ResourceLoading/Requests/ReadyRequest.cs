/*
 * A request that is finished from the start: it succeeds exactly when its content is not null,
 * reports progress 1 and ignores Cancel. ResourceLoader returns one with
 * FakeRequestResult.Instance for a file already on hand, and one with null for a name it cannot
 * load.
 */
namespace Sh.ResourceLoading.Requests
{
    public class ReadyRequest<T> : IResourcesRequest<T>
    {
        private readonly T _content;
        
        public ReadyRequest(T content)
        {
            _content = content;
        }

        public ResourcesRequestResult GetResultState()
        {
            return Succeeded() ? ResourcesRequestResult.Success : ResourcesRequestResult.Failed;
        }

        public float GetProgress()
        {
            return 1;
        }

        public void Cancel()
        {
        }

        public bool IsFinished()
        {
            return true;
        }

        public bool Succeeded()
        {
            return _content != null;
        }

        public T GetResult()
        {
            return _content;
        }
    }
}

/*
 * Only Success counts as succeeded, and both Finished and Cancelled count as finished, so loops
 * waiting on IsFinished also end on cancellation.
 */
namespace Sh.ResourceLoading.Requests
{
    public static class ResourcesRequestStateExtensions
    {
        public static bool Succeeded(this ResourcesRequestResult state)
        {
            return state == ResourcesRequestResult.Success;
        }

        public static bool Finished(this ResourcesRequestState state)
        {
            return state == ResourcesRequestState.Finished || state == ResourcesRequestState.Cancelled;
        }
    }
}

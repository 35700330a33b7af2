/*
 * Reduces request results and states to booleans, where a cancelled request counts as finished
 * along with a completed one.
 */
using Sh.ResourceLoading.Requests;

namespace Sh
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

/*
 * As a loading step, runs AnimationUtils.ClearCacheLight and then reports completion.
 */
using Sh.Animations;

namespace Sh
{
	class UnloadSkeletonsTask : LoadingBaseTask
	{
		protected override void Perform()
		{
			AnimationUtils.ClearCacheLight();
			Finished();
		}
	}
}

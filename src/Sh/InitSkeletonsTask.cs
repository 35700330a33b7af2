using Sh.Animations;
using Sh.Settings;

namespace Sh
{
    /// <summary>
    /// Builds the heroes' skeletons (adult and child of each sex) into the animation cache, so
    /// the location does not wait for them.
    /// </summary>
    public class InitSkeletonsTask : LoadingBaseTask
    {
        protected override void Perform()
        {
            foreach (Sex sex in new[] { Sex.MALE, Sex.FEMALE })
            {
                AnimationUtils.GetSkeleton(AnimationUtils.GetSkeletonModelName(sex, false));
                AnimationUtils.GetSkeleton(AnimationUtils.GetSkeletonModelName(sex, true));
            }
            Finished();
        }
    }
}

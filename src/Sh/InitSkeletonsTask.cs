using Sh.Animations;
using Sh.Settings;

namespace Sh
{
    /// <summary>
    /// Builds the heroes' skeletons (adult and child of each sex) into the animation cache, so
    /// the location does not wait for them. Skeletons whose bundle the resources do not hold are
    /// left to be built when a unit needs them.
    /// </summary>
    public class InitSkeletonsTask : LoadingBaseTask
    {
        protected override void Perform()
        {
            foreach (Sex sex in new[] { Sex.MALE, Sex.FEMALE })
            {
                Prepare(AnimationUtils.GetSkeletonModelName(sex, false));
                Prepare(AnimationUtils.GetSkeletonModelName(sex, true));
            }
            Finished();
        }

        private static void Prepare(string skeletonName)
        {
            if (Main.Instance.ResourcesManager.ContainsVersionedFile("assets/units/" + skeletonName + ".skel_" + DeviceUtils.Platform() + ".unity3d"))
            {
                AnimationUtils.GetSkeleton(skeletonName);
            }
        }
    }
}

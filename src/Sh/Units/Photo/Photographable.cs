/*
 * Gives a photo target only a skeleton animation: Init adds the animation component and sets it to
 * idle facing left, while the weapon and visual controller members are fixed stubs.
 */
using Sh.Animations;
using UnityEngine;

namespace Sh.Units.Photo
{
    public sealed class Photographable : MonoBehaviour, IPhotographable
    {
        public void Init(SkeletonVisualState visualState)
        {
            var animation = gameObject.AddComponent<SkeletonAnimationComponent>();
            animation.SetUpdateInvisible(true);
            animation.SetVisualState(visualState);
            animation.SetAnimation(AnimationData.IDLE);
            animation.SetDirection(AnimationDirection.LEFT);
            SkeletonAnimation = animation;
        }

        public bool ShowWeapon
        {
            // Always reports no weapon, and the setter discards any value.
            get { return false; }
            set { }
        }

        public UnitVisualController VisualController
        {
            get { return null; }
        }

        public ISpineAnimation SkeletonAnimation { get; private set; }
    }
}

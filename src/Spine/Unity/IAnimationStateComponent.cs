/*
 * Exposes a component's Spine AnimationState through a read-only getter.
 */
namespace Spine.Unity
{
    public interface IAnimationStateComponent
    {
        AnimationState AnimationState { get; }
    }
}

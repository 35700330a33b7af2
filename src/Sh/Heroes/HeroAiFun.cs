/*
 * Plays one randomly chosen fun animation on the hero and calls the supplied callback when the
 * animation reports completion. Dispose removes the completion listener again.
 */
using System;
using Sh.Animations;
using Sh.Settings;

namespace Sh.Heroes
{
    public class HeroAiFun : HeroAi
    {
        private Animal.Types.AnimationWithSound _currentAnimation;
        private readonly Action _onComplete;

        public HeroAiFun(Action onComplete)
        {
            _onComplete = onComplete;
        }

        protected override void Init()
        {
            AnimationData animation = _hero.GetRandomFunAnimation();
            _hero.Animation.SetAnimation(animation);
            _hero.Animation.AddListener(AnimationEventType.COMPLETED, OnAnimationCompleted);
        }

        public override void Dispose()
        {
            _hero.Animation.RemoveListener(AnimationEventType.COMPLETED, OnAnimationCompleted);
        }

        private void OnAnimationCompleted(AnimationEventType type)
        {
            // The event type is ignored, so any COMPLETED event raised while subscribed triggers
            // the callback.
            _onComplete.Invoke();
        }
    }
}

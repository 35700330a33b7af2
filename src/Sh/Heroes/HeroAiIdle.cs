/*
 * Sets the hero's idle animation on Init, and Dispose has nothing to release.
 */
using Sh.Animations;

namespace Sh.Heroes
{
    public class HeroAiIdle : HeroAi
    {
        protected override void Init()
        {
            _hero.Animation.SetAnimation(AnimationData.IDLE);
        }

        public override void Dispose()
        {
        }
    }
}

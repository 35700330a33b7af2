/*
 * Idler AI variant for panicking units: after the usual idler setup it replaces the idle
 * animations with the single panic one, moves at a fixed speed of 2 and runs with the panic
 * animation.
 */
using Sh.Animations;
using UnityEngine;

namespace Sh.Units
{
    internal class UnitPanicAi : UnitIdlerAi
    {
        private static readonly string[] idleAnimations = {"panic"};

        public override void Init(Unit unit, bool fromLoad)
        {
            base.Init(unit, fromLoad);
            _funAnimationController.InitWithCustomAnimations(idleAnimations, 0);
        }

        protected override float GetSpeed()
        {
            return 2;
        }

        protected override AnimationData WalkAnimation()
        {
            return AnimationData.RUN_PANIC;
        }
    }
}

/*
 * Path-following AI that always shows the walk animation while moving.
 */
using Sh.Animations;
using UnityEngine;

namespace Sh.Units.Movement.AI
{
    public class UnitUnemployedAI : UnitMovePathAI
    {
        protected override AnimationData GetAnimation()
        {
            return WalkAnimation();
        }
    }
}

using System.Collections.Generic;
using Sh.Animations;
using UnityEngine;

namespace Sh.Festivals
{
    public static class FestivalContentObjectAnimation
    {
        /// <summary>
        /// 40% of picks use one of the extra animations, the rest use Idle.
        /// </summary>
        private const float FunChance = 0.4f;

        private static readonly List<AnimationData> Animations = new List<AnimationData>()
        {
            new AnimationData("braid", true),
            new AnimationData("pretzel", true),
            new AnimationData("idle2", true),
        };
        public static readonly AnimationData Idle = new AnimationData("idle", true);

        public static AnimationData Animation
        {
            // Each read rolls again, so two reads can differ.
            get
            {
                if (Random.value < FunChance)
                {
                    // Random.Range with int bounds excludes the upper bound, so any index
                    // 0..Count-1 is valid.
                    return Animations[Random.Range(0, Animations.Count)];
                }
                return Idle;
            }
        }
    }
}

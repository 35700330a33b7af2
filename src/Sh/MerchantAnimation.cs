using System.Collections.Generic;
using Sh.Animations;
using UnityEngine;

namespace Sh
{
    public class MerchantAnimation
    {        
        public static AnimationData RandomAnimation
        {
            get
            {
                float chance = Random.value;
                // 25% of picks are a fun clip, otherwise a random idle clip.
                if (chance < funChance)
                {
                    return RandomFromList(_funAnimations);
                }
                
                return RandomFromList(_idleAnimations);
            }
        }

        public static AnimationData IdleAnimation
        {
            get
            {
                return RandomFromList(_idleAnimations);
            }
        }

        private static AnimationData RandomFromList(IList<AnimationData> list)
        {
            // The int overload excludes the upper bound, so the index stays within the list.
            int index = Random.Range(0, list.Count);
            return list[index];
        }


        private static IList<AnimationData> _idleAnimations = new List<AnimationData>()
        {
            new AnimationData("idle1", true),
            new AnimationData("idle2", true),
            new AnimationData("idle3", true),
            new AnimationData("idle4", true)
        };
        
        private static IList<AnimationData> _funAnimations = new List<AnimationData>()
        {
            new AnimationData("riring", true),
            new AnimationData("shout", true)
        };

        private static float funChance = 0.25f;
    }
}

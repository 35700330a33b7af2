/*
 * Computes a hero's power as the sum of current-level power over every constellation item,
 * counting only items above level 0 and, for relics, only those placed in a slot; a level-2 talent
 * plus an unslotted level-3 relic yields just the talent's power.
 */
using System.Linq;
using Sh.Heroes.SkillTree;

namespace Sh.Heroes
{
    public static class HeroPowerCalculator
    {
        public static int Calculate(IHeroConstellations constellations, IHeroSlots slots)
        {
            return constellations.GetConstellations().Sum(constellation => {
                return constellation.GetItems().Sum(item => {
                    if (item.GetCurrentLevel() <= 0)
                    {
                        return 0;
                    }

                    HeroSlot slot;
                    if (item.IsRelic() && !slots.IsItemInSlot(item.GetId(), out slot))
                    {
                        return 0;
                    }
                    
                    return item.GetCurrentLevelPower();
                });
            });
        }
    }
}

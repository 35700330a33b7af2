/*
 * Lookup contract for hero slots holding constellation relics: the relic in a slot, all slotted
 * relics, which slot holds an item, or a free slot of a type.
 */
using System.Collections.ObjectModel;
using JetBrains.Annotations;
using Sh.Heroes.SkillTree;
using static Sh.Settings.Hero.Types;

namespace Sh.Heroes
{
    public interface IHeroSlots
    {
        [CanBeNull]
        HeroConstellationRelic GetRelicInSlot(HeroSlot slot);
        ReadOnlyCollection<HeroConstellationRelic> GetAllRelicsInSlots();
        bool IsItemInSlot(int itemId, out HeroSlot slot);
        bool HasFreeSlot(SlotType slotType, out HeroSlot slot);
    }
}

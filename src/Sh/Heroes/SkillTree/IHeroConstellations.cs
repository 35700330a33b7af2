/*
 * Registry of all hero constellations, with id lookups for a constellation or an item, both of
 * which may return null, and an items-changed event.
 */
using System;
using System.Collections.ObjectModel;
using JetBrains.Annotations;

namespace Sh.Heroes.SkillTree
{
    public interface IHeroConstellations
    {
        event Action ItemsChanged;

        ReadOnlyCollection<IHeroConstellation> GetConstellations();
        [CanBeNull]
        IHeroConstellationItem GetItemById(int id);
        [CanBeNull]
        IHeroConstellation GetConstellationById(int id);
    }
}

/*
 * Holds the hero's constellations, which are rebuilt from hero settings on every Load or
 * InitDefault. Load then fills them with the server's per-constellation state. Each constellation
 * receives this object in its constructor, and ItemsChanged is raised through
 * DispatchItemsChanged. Item lookups search all constellations in settings order.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.ServerInteraction;

namespace Sh.Heroes.SkillTree
{
    public class HeroConstellations : IHeroConstellations
    {
        private readonly List<HeroConstellation> _constellations = new List<HeroConstellation>();

        public event System.Action ItemsChanged;

        public void Load(HeroView hero)
        {
            // Rebuilt from settings first, so state from a previous load is discarded rather than
            // merged.
            ResetConstellations();

            foreach (ConstellationEntry entry in hero.ConstellationsList)
            {
                HeroConstellation constellation = GetMutableConstellationById(entry.Id);

                // Server entries whose id is not in settings are logged and skipped.
                if (constellation == null)
                {
                    Sh.Utils.Log.Logger.Error("HeroConstellations.Load no constellation for server data in settings");
                    continue;
                }
                
                constellation.Load(entry);
            }

            // Dispatched once, after the whole loop has run.
            DispatchItemsChanged();
        }

        public void DispatchItemsChanged()
        {
            ItemsChanged?.Invoke();
        }

        public void InitDefault()
        {
            // Leaves every constellation freshly constructed, with no server data applied.
            ResetConstellations();
        }

        private void ResetConstellations()
        {
            _constellations.Clear();

            foreach (var constellationSettings in DataHelper.Heroes.GetHeroSettings().ConstellationsList)
            {
                HeroConstellation constellation = new HeroConstellation(constellationSettings, this);
                _constellations.Add(constellation);
            }
        }

        public IHeroConstellation GetConstellationById(int id)
        {
            return GetMutableConstellationById(id);
        }

        private HeroConstellation GetMutableConstellationById(int constellationId)
        {
            return _constellations.FirstOrDefault(constellation => constellation.GetId() == constellationId);
        }

        public ReadOnlyCollection<IHeroConstellation> GetConstellations()
        {
            // Returns a new read-only copy on each call, so a later rebuild does not change lists
            // already handed out.
            return _constellations.Cast<IHeroConstellation>().ToList().AsReadOnly();
        }

        public IHeroConstellationItem GetItemById(int id)
        {
            return GetMutableItemById(id);
        }
        
        public HeroConstellationItem GetMutableItemById(int itemId)
        {
            // If an id appears in more than one constellation, the first match in settings order
            // wins.
            foreach (HeroConstellation constellation in _constellations)
            {
                HeroConstellationItem foundItem = constellation.TryGetMutableItem(itemId);
                if (foundItem != null)
                {
                    return foundItem;
                }
            }

            return null;
        }
    }
}

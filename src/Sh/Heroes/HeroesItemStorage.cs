/*
 * Keeps the number of stored cards for each relic id and lets a dissolver convert surplus incoming
 * cards into other resources. DeltaRelicCards first asks the dissolver how much of a gain exceeds
 * what the hero still needs. It dissolves that part, adds the rest and raises RelicCardsChanged.
 * Load replaces the whole map from server state without raising events. Ids that the hero settings
 * do not know are logged and ignored in both paths.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh;
using Sh.Heroes;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.Heroes
{
    public class HeroesItemStorage : IHeroesStorage
    {
        private readonly IHeroRelicCardsDissolver _dissolver;

        private readonly Dictionary<int, int> _relicIdToCardsCount = new Dictionary<int, int>();

        public HeroesItemStorage(IHeroRelicCardsDissolver dissolver)
        {
            _dissolver = dissolver;
        }

        public event Action<int> RelicCardsChanged;

        public int GetRelicCardCount(int relicId)
        {
            int result;
            return _relicIdToCardsCount.TryGetValue(relicId, out result) ? result : 0;
        }

        public ReadOnlyCollection<int> GetRelicCards()
        {
            // Returns a copy of the ids, so later changes to the map do not show up in the
            // returned list.
            return _relicIdToCardsCount.Keys.ToList().AsReadOnly();
        }

        public int GetCountToDissolve(int relicId, int delta)
        {
            return _dissolver.GetCountToDissolve(relicId, delta);
        }

        public void DeltaRelicCards(int relicId, int delta)
        {
            if (!ItemExists(relicId))
            {
                Utils.Log.Logger.Error("HeroesItemStorage.DeltaRelicCards no item with given id");
                return;
            }

            // The dissolver returns 0 for a zero or negative delta, so losses are never dissolved.
            // Example: with 6 stored, 8 needed and delta 5, 3 are dissolved and delta becomes 2.
            int toDissolve = _dissolver.GetCountToDissolve(relicId, delta);
            if (toDissolve != 0)
            {
                delta -= toDissolve;
                _dissolver.Dissolve(relicId, toDissolve);
            }

            // When the whole gain was dissolved, the count is not touched and no event is raised.
            if (delta == 0)
            {
                return;
            }

            int newValue = GetRelicCardCount(relicId) + delta;
            // The count never goes below zero: a loss larger than the stock is logged and leaves
            // 0.
            if (newValue < 0)
            {
                Utils.Log.Logger.Error("HeroesItemStorage.DeltaRelicCards value less than zero");
                newValue = 0;
            }

            _relicIdToCardsCount[relicId] = newValue;

            if (RelicCardsChanged != null)
            {
                RelicCardsChanged(relicId);
            }
        }

        public void Load(HeroState heroState)
        {
            // Clearing first means a null state leaves the storage empty rather than keeping old
            // counts.
            _relicIdToCardsCount.Clear();

            if (heroState == null)
            {
                return;
            }

            foreach (RelicCardEntry entry in heroState.RelicCardsList)
            {
                if (!ItemExists(entry.RelicId))
                {
                    Utils.Log.Logger.Error("HeroesItemStorage.Load no item with given id");
                    continue;
                }

                // A relic id that appears more than once keeps its last count. Zero counts are
                // stored too, so their ids appear in GetRelicCards.
                _relicIdToCardsCount[entry.RelicId] = entry.Count;
            }
        }

        private static bool ItemExists(int itemId)
        {
            return DataHelper.Heroes.HasItemById(itemId);
        }
    }
}

/*
 * Keeps relic card counts by relic id, changes a count by a given amount, reports the dissolvable
 * count, and raises an event carrying the changed relic id.
 */
using System;
using System.Collections.ObjectModel;

namespace Sh.Heroes
{
    public interface IHeroesStorage
    {
        event Action<int> RelicCardsChanged;
        ReadOnlyCollection<int> GetRelicCards();
        int GetRelicCardCount(int relicId);
        void DeltaRelicCards(int relicId, int count);
        int GetCountToDissolve(int relicId, int count);
    }
}

/*
 * Declares notification state for a collection. Each query method is paired with a parameterless
 * event that signals its value changed, so callers re-read the query when that event fires. Cards
 * can be marked watched one at a time or all at once.
 */
using Sh.Collections.Data;
using System;

namespace Sh.Collections
{
    public interface ICollectionNotificationCounters
    {
        event Action ShouldDisplayIconOnLocationObjectChanged;

        bool ShouldDisplayIconOnLocationObject();

        event Action ReadyToHarvestCollectionsCountChanged;

        int GetReadyToHarvestCollectionsCount();

        event Action ReadyToHarvestQuestsCountChanged;

        int GetReadyToHarvestQuestsCount();

        event Action HasReadyToWatchAdChanged;

        bool HasReadyToWatchAd();

        event Action NewCardsChanged;

        bool IsNewCard(CollectionCard card);

        void CollectionCardWatched(CollectionCard card);

        void MarkAllCardsAsWatched();
    }
}

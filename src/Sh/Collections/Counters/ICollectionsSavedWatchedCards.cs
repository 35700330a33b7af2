/*
 * Records which collection cards have been watched, one card or a batch at a time, and answers
 * per-card queries, with hooks for when collections load and when a card's count reaches zero.
 */
using Sh.Collections.Data;
using System.Collections.ObjectModel;

namespace Sh.Collections.Counters
{
    public interface ICollectionsSavedWatchedCards
    {
        void CardWatched(CollectionCard card);

        void CardsWatched(ReadOnlyCollection<CollectionCard> getExistingNonZeroCountCards);

        bool IsCardWatched(CollectionCard card);

        void OnCollectionsLoaded();

        void OnCardCountIsZero(CollectionCard card);
    }
}

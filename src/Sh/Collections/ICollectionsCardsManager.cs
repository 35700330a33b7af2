/*
 * Declares collected card counts by card id, with a per-card change event and a separate
 * parameterless event for after cards change.
 */
using Sh.Collections.Data;
using System;

namespace Sh.Collections
{
    public interface ICollectionsCardsManager
    {
        event Action<CollectionCard> CardCountChanged;

        event Action AfterCardsChanged;

        int GetCollectedCardCount(int cardId);
    }
}

/*
 * Wraps one clan war history entry for a carousel, exposing its fields as read-only properties.
 * The clan positions are copied into a new list at construction. TryGetLoadClanWarState marks the
 * entry as waiting and raises OnTryLoadClanWarState, leaving the actual loading to whoever
 * subscribed.
 */
using System;
using System.Collections.Generic;
using Sh.ServerInteraction;

namespace Sh.UnityUI.Dialogs.ClanWars.ClanWarHistory
{
    public class ClanWarHistoryCarouselData
    {
        private readonly ClanWarsHistoryResponse.Types.ClanWarHistoryEntry _history;
        private bool _waitClanWarState;

        public ClanWarHistoryCarouselData(ClanWarsHistoryResponse.Types.ClanWarHistoryEntry history)
        {
            _history            = history;
            _waitClanWarState   = false;
            
            // A separate list, so changes to ClanPositionsList do not touch the entry's own
            // collection.
            ClanPositionsList   = new List<ClanWarsHistoryResponse.Types.ClanPosition>(_history.ClanPositionsList);
        }

        public bool                                                     HasClanWarId        => _history.HasClanWarId;
        public long                                                     ClanWarId           => _history.ClanWarId;
        public int                                                      EndTime             => _history.EndTime;
        public List<ClanWarsHistoryResponse.Types.ClanPosition>         ClanPositionsList   { get; private set; }
        public int                                                      ClanRating          => _history.ClanRating;
        public int                                                      ClanResource        => _history.ClanResource;
        public bool                                                     IsWaitClanWarState  => _waitClanWarState;

        public event Action<ClanWarHistoryCarouselData> OnTryLoadClanWarState;

        /// <summary>
        /// The flag is set before the event fires, so handlers already see IsWaitClanWarState as
        /// true; after construction this class only sets it to true.
        /// </summary>
        public void TryGetLoadClanWarState()
        {
            _waitClanWarState = true;
            OnTryLoadClanWarState?.Invoke(this);
        }
    }
}

/*
 * Caches the list of finished tourney seasons and their leaders, sorted newest first, and sends at
 * most one history request at a time. The request callbacks only clear the in-flight flag, so the
 * list itself is filled when Process is called with a response. Reset discards the cached list so
 * that the next RefreshSeasonsHistoryIfNeeded asks again. Changed fires after both Reset and
 * Process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;

namespace Sh.Tourney.Seasons {
    public class TourneySeasonsHistory {
        public event Action Changed;

        private bool _historyRequestSent;
    	private List<TourneySeasonsHistoryResponse.Types.TourneyWithLeaders> _seasonsHistory;

        public void Reset() {
            _seasonsHistory = null;
            if (Changed != null) {
                Changed();
            }
        }

        public void Process(TourneySeasonsHistoryResponse response) {
            _seasonsHistory = response.FinishedTourneysList.ToList();
            // The list is sorted in descending order of season number, so seasons 3, 7 and 5 come
            // out as 7, 5 and 3.
            _seasonsHistory.Sort(SortLastToFirst);
            if (Changed != null) {
                Changed();
            }
        }

        private static int SortLastToFirst(TourneySeasonsHistoryResponse.Types.TourneyWithLeaders a, TourneySeasonsHistoryResponse.Types.TourneyWithLeaders b) {
            return b.SeasonNumber - a.SeasonNumber;
        }

        public void RefreshSeasonsHistoryIfNeeded() {
            // Skips the request while one is already in flight or once any history has been
            // received.
            if (_historyRequestSent || _seasonsHistory != null) {
                return;
            }
            _historyRequestSent = true;
            TourneyCommands.RequestSeasonsHistory(OnHistoryRequestErrorOrResponse, OnHistoryRequestErrorOrResponse);
        }

        /// <summary>
        /// Runs for both the response and the error, so a failed request can be retried on the next
        /// refresh.
        /// </summary>
        private void OnHistoryRequestErrorOrResponse(object smth) {
            _historyRequestSent = false;
        }

        /// <summary>
        /// This is true whenever no history is stored, even if no request has been sent yet, and
        /// then GetSortedFromLastToFirst returns null.
        /// </summary>
        public bool IsWaitingForResponse() {
            return _seasonsHistory == null;
        }

        public IEnumerable<TourneySeasonsHistoryResponse.Types.TourneyWithLeaders> GetSortedFromLastToFirst() {
            return _seasonsHistory;
        }
    }
}

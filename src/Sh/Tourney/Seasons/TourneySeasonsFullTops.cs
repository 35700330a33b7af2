/*
 * Keeps one full-top record per season number, created on first access, and lets callers ask each
 * record to request its data when needed. Incoming top responses go to the record for their
 * season, and then Changed fires with that season number so listeners can refresh that season
 * alone.
 */
using System;
using System.Collections.Generic;
using Sh.ServerInteraction;

namespace Sh.Tourney.Seasons {
    public class TourneySeasonsFullTops {
        public event Action<int> Changed;

        private readonly Dictionary<int, TourneySeasonFullTopRecord> _fullTops = new Dictionary<int, TourneySeasonFullTopRecord>();

        public void Process(TourneySeasonTopResponse concreteData) {
            Get(concreteData.SeasonNumber).Update(concreteData);
            if (Changed != null) {
                Changed(concreteData.SeasonNumber);
            }
        }

        public void RequestIfNeeded(int seasonNumber) {
            Get(seasonNumber).RequestIfNeeded();
        }

        /// <summary>
        /// Lazily creates and caches a record for a season not seen before, so repeated calls for
        /// the same season return the same instance.
        /// </summary>
        public TourneySeasonFullTopRecord Get(int seasonNumber) {
            if (!_fullTops.ContainsKey(seasonNumber)) {
                _fullTops[seasonNumber] = new TourneySeasonFullTopRecord(seasonNumber);
            }
            return _fullTops[seasonNumber];
        }
    }
}

/*
 * Read-only item data for a seasons carousel, holding either the current-state panel with no
 * tourney data or a finished season with its leaders. Both kinds carry a callback that takes an
 * int and can only be built through the two factory methods.
 */
using System;
using Sh.ServerInteraction;

namespace Sh.UnityUI.Dialogs.Tourney.Pages
{
    public class TourneySeasonCarouselData
    {
        public readonly TourneySeasonsHistoryResponse.Types.TourneyWithLeaders TourneyWithLeaders;
        public readonly bool IsCurrentStatePanel;
        public readonly Action<int> ShowSeasonTopCallback;

        /// <summary>
        /// Has no access modifier, so it is private and the factories are the only way to build an
        /// instance.
        /// </summary>
        TourneySeasonCarouselData(TourneySeasonsHistoryResponse.Types.TourneyWithLeaders leaders, bool isCurrentStatePanel, Action<int> showSeasonTopCallback)
        {
            TourneyWithLeaders = leaders;
            IsCurrentStatePanel = isCurrentStatePanel;
            ShowSeasonTopCallback = showSeasonTopCallback;
        }

        /// <summary>
        /// The current-state panel has null tourney data, so readers must check IsCurrentStatePanel
        /// before using TourneyWithLeaders.
        /// </summary>
        public static TourneySeasonCarouselData CreateForCurrentState(Action<int> showSeasonTopCallback)
        {
            return new TourneySeasonCarouselData(null, true, showSeasonTopCallback);
        }

        public static TourneySeasonCarouselData CreateForFinishedSeason(TourneySeasonsHistoryResponse.Types.TourneyWithLeaders finishedSeason, Action<int> showSeasonTopCallback)
        {
            return new TourneySeasonCarouselData(finishedSeason, false, showSeasonTopCallback);
        }
    }
}

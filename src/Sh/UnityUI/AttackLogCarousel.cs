/*
 * Shows battle history entries in a carousel and passes the dialog's three replay callbacks on to
 * each panel it restores. Init stores the callbacks and installs a reference-based indexer before
 * it hands the data to the base Init, so both are in place when the base class builds its items.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using static Sh.ServerInteraction.BattleHistoryResponse.Types;

namespace Sh.UnityUI
{
    using HistoryCarousel = BaseCarousel<HistoryEntry, AttackLogPanel>;
    public class AttackLogCarousel : HistoryCarousel
    {
        // Пусть в карусель из диалога прилетаюют колбаки для кнопки реплея.
        private AttackLogDialog.WaitForResponseDelegate _onReplayButtonClicked;
        private AttackLogDialog.ReplayErrorDelegate _onReplayError;
        private AttackLogDialog.IsResponseWaitingDelegate _checkWaitingForReplayResponse;
        
        public void Init(IList<HistoryEntry> data,
            AttackLogDialog.WaitForResponseDelegate onReplayButtonClicked,
            AttackLogDialog.ReplayErrorDelegate onReplayError,
            AttackLogDialog.IsResponseWaitingDelegate checkWaitingForReplayResponse) {
            _onReplayButtonClicked = onReplayButtonClicked;
            _onReplayError = onReplayError;
            _checkWaitingForReplayResponse = checkWaitingForReplayResponse;

            // Entries are matched by reference rather than by equality, so two entries with
            // identical contents still map to their own positions.
            Carousel.SetCustomIndexer(IndexOf);
            Init(data, null);
        }

        /// <summary>
        /// Scans the carousel's current data list from the start and returns the index of the exact
        /// same object, or -1 when it is absent. Every lookup costs time in proportion to the list
        /// length.
        /// </summary>
        private int IndexOf(HistoryEntry entry) {
            var d = Carousel.GetDataList();
            for (int i = 0; i < d.Count; ++i) {
                if (ReferenceEquals(d[i], entry)) {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// The cast expects every element in this carousel to be an AttackLogPanel; any other
        /// element type throws InvalidCastException.
        /// </summary>
        protected override void PrepareRestoredElement(CarouselItem<HistoryEntry> element) {
            var panel = (AttackLogPanel) element;
            panel.SetReplayHandlers(
                _onReplayButtonClicked,
                _onReplayError,
                _checkWaitingForReplayResponse);
        }
    }
}

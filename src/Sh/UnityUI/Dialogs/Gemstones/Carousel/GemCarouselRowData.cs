/*
 * Data for one carousel row: either a split-line marker with no items or a list of gem items.
 */
using System.Collections.Generic;

namespace Sh.UnityUI.Dialogs.Gemstones.Carousel
{
    public class GemCarouselRowData
    {
        public const int MaxItemsInRow = 5;

        /// <summary>
        /// Private, so split-line rows come only from GetRowSplitLine; DataItems stays null for
        /// them.
        /// </summary>
        private GemCarouselRowData()
        {
            this.IsSplitline = true;
        }

        public GemCarouselRowData(List<GemDragItemData> dataItems)
        {
            this.DataItems = dataItems;
            this.IsSplitline = false;
        }

        public bool IsSplitline { get; private set; }
        public List<GemDragItemData> DataItems { get; private set; }

        public static GemCarouselRowData GetRowSplitLine()
        {
            return new GemCarouselRowData();
        }
    }
}

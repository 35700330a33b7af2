/*
 * Carousel of gem rows: the first Init builds it, and later calls swap in new data while keeping
 * the current scroll position by rect index.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Gemstones.Carousel
{
    public class GemCarousel : BaseCarousel<GemCarouselRowData, GemCarouselRow>
    {
        public void Init(IList<GemCarouselRowData> data)
        {
            if (this.IsInitializeComplete() == false)
            {
                base.Init(data, null);
            }
            else
            {
                base.RefreshWithNewData(data, CarouselRefreshStrategy.RememberRectIndex);
            }
        }
    }
}

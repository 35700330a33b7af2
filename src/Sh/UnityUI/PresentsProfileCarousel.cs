/*
 * Carousel of profile present previews that locates an item by matching entry id and send time
 * rather than object identity, and centres its content when it is small.
 */
using System.Collections.Generic;

namespace Sh.UnityUI
{
	public class PresentsProfileCarousel : BaseCarousel<IPresentPresenter, PresentProfilePreview>
	{
		public override void Init(IList<IPresentPresenter> data, IPresentPresenter scrollToThisElement = null)
		{
			// The indexer is registered before base.Init runs.
			Carousel.SetCustomIndexer(IndexOf);
			base.Init(data, scrollToThisElement);
			CenterHorizontallyIfContentIsSmall();
		}

		int IndexOf(IPresentPresenter presenter) //IndexOfFromCarouselData
		{
			var dataList = Carousel.GetDataList();
			for (var i = 0; i < dataList.Count; i++)
			{
				// Two presents count as the same only when both entry id and send time match; no
				// match gives -1.
				if (dataList[i].GetData().GetEntryId() == presenter.GetData().GetEntryId() &&
				    dataList[i].GetData().GetSendTime() == presenter.GetData().GetSendTime()) return i;
			}
			return -1;
		}
	}
}

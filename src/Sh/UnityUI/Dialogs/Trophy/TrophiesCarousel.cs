/*
 * Trophy carousel that fully reinitializes unless it is already initialized and asked to preserve
 * position, in which case it refreshes keeping the rect index.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Trophy
{
	public class TrophiesCarousel : BaseCarousel<TrophyData, TrophiesCarouselItem>
	{
		public void Init(IList<TrophyData> data, bool preservePosition)
		{
			if (!IsInitializeComplete() || !preservePosition)
			{
				base.Init(data);
			}
			else
			{
				RefreshWithNewData(data, CarouselRefreshStrategy.RememberRectIndex);
			}
		}

		public bool IsDragging()
		{
			return _scroll.IsDragging();
		}
	}
}

/*
 * Wraps the base carousel for inventory entries. Init either rebuilds the carousel or swaps in new
 * data while keeping the scroll position. UpdateUnit pushes a new unit into every entry and
 * redraws the visible items.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.Storage;
using Sh.Units;
using Sh.UnityUI.Dialogs.Heroes.HeroMainDialog;
using UnityEngine;

namespace Sh.UnityUI.Inventory
{
	public class InventoryCarousel : BaseCarousel<InventoryCarouselData, InventoryCarouselItem>
	{
		public void Init(IList<InventoryCarouselData> data, bool preservePosition)
		{
			// Keeping the position needs an initialized carousel. The first call, or any call
			// without preservePosition, does a full base initialization.
			if (!this.IsInitializeComplete() || !preservePosition)
			{
				base.Init(data, null);
				return;
			}

			this.RefreshWithNewData(data, CarouselRefreshStrategy.RememberRectIndex);
		}

		public void ScrollToTop()
		{
			// On an empty list FirstOrDefault yields null, which is passed to ScrollTo as is.
			this.ScrollTo(this.GetDataList().FirstOrDefault <InventoryCarouselData>(), false);
		}

		public void UpdateUnit(Sh.Units.Unit unit)
		{
			IEnumerable<InventoryCarouselData> dataList = base.GetDataList();
			foreach (InventoryCarouselData data in dataList)
			{
				// Offscreen entries are updated as well, not just the visible ones.
				data.CurrentUnit = unit;
			}
			IEnumerable<InventoryCarouselItem> visibleItems = base.GetVisibleItems();
			foreach (InventoryCarouselItem item in visibleItems)
			{
				// Unity's equality operator also skips items that have been destroyed.
				if (!(item == null))
				{
					item.RefreshUnit();
				}
			}
		}
	}
}

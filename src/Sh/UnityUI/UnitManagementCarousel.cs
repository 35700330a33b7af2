/*
 * Carousel of units that keeps the page control owning it and passes that owner, along with
 * itself, to each cell it restores. On reload it can reopen at the unit that was first visible
 * before the data changed. It also decides which cells draw a separator.
 */
using Sh.Units;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Sh.UnityUI
{
	public class UnitManagementCarousel : BaseCarousel<Unit, UnitManagementCarouselItem>
	{
		private PageControlUnits _owner;

		public void Init(IList<Unit> data, PageControlUnits pageControlUnits, bool preservePosition)
		{
			_owner = pageControlUnits;
			// Read before Init replaces the data, because afterwards the visible items belong to
			// the new list.
			var visibleItem = GetVisibleItems().FirstOrDefault();
			Init(data, null);

			if (preservePosition && visibleItem != null)
			{
				ScrollTo(visibleItem.Data, false);
			}
		}

		protected override void PrepareRestoredElement(CarouselItem<Unit> element)
		{
			var newItem = (UnitManagementCarouselItem)element;
			// Gives each restored cell the page control and carousel that its Init reads.
			newItem.SetOwners(_owner, this);
		}

		public bool IsShowSeparatorNeeded(Unit unit)
		{
			var index = GetDataList().IndexOf(unit);
			// Only the first unit (index 0) gets no separator; a unit missing from the list gives
			// -1 and also gets none.
			return index > 0;
		}
	}
}

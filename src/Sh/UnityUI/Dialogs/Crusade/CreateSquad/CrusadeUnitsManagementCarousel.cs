using System;

namespace Sh.UnityUI.Dialogs.Crusade.CreateSquad
{
	/// <summary>
	/// Carousel of unit management entries; each restored element gets this carousel as owner and
	/// the refresh action stored by SetRefreshAction, which must be set before elements are
	/// restored.
	/// </summary>
	public class CrusadeUnitsManagementCarousel : BaseCarousel<CrusadeUnitManagementItemData, CrusadeUnitManagementCarouselItem>
	{
		private Action _onRefresh;

		public bool IsShowSeparatorNeeded(CrusadeUnitManagementItemData item)
		{
			// Index 0 and an item missing from the list (-1) get no separator; every later entry
			// does.
			var index = GetDataList().IndexOf(item);
			return index > 0;
		}

		protected override void PrepareRestoredElement(CarouselItem<CrusadeUnitManagementItemData> element)
		{
			var squadElement = element as CrusadeUnitManagementCarouselItem;
			squadElement.SetOwner(this);
			squadElement.SetRefreshAction(_onRefresh);
		}

		public void SetRefreshAction(Action onRefresh)
		{
			_onRefresh = onRefresh;
		}
	}
}

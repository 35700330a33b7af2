/*
 * The Collections page of the dialog lists every collection from all groups in one scroll, with
 * the first item of each group marked so a group header can be shown. Each time the page is shown,
 * and after each harvest, it scrolls to the first collection that is ready to harvest. All cards
 * are marked as watched when the page is hidden or destroyed.
 */
using System.Linq;
using Sh.Collections.Data;
using Sh.UnityUI.Dialogs.Collections.CollectionsPage;
using UnityEngine;
using Sh.UnityUI.Dialogs.Components.Scrolls;

namespace Sh.UnityUI.Dialogs.Collections.CollectionsPage
{
	public class CollectionDialogPageCollections : CollectionDialogPageBase
	{
		[SerializeField] private ScrollHelper _scrollHelper;
		[SerializeField] private CollectionsPageCarouselItem _itemPrefab;
		
		private bool _showedOnce;

		protected override void OnInit()
		{
			Manager.GetProgress().CollectionHarvested += OnCollectionHarvested;

			var collections = Manager.Data.GetCollectionGroups().SelectMany(group => group.GetCollections());
			CollectionGroup previousGroup = null;
			// previousGroup is updated inside the projection, so it depends on ToList running the
			// items once and in order. For groups A{a1,a2} and B{b1}, the flags are true, false
			// and true.
			var items = collections.Select((collection, index) =>
			{
				var item = new CollectionsPageCarouselItemData(Manager, collection,
					!ReferenceEquals(previousGroup, collection.Group));
				previousGroup = collection.Group;

				return item;
			}).ToList();

			_scrollHelper.Init(items, _itemPrefab,
				(item, itemData) => { item.Init(itemData); });
		}

		public override void OnShow()
		{
			// Only the first show asks for an immediate jump, and later shows and harvests pass
			// the opposite flag.
			TryScrollToFirstHarvestableElement(!_showedOnce);
			_showedOnce = true;
		}

		protected void OnDestroy()
		{
			if (Manager != null)
			{
				Manager.GetProgress().CollectionHarvested -= OnCollectionHarvested;
			}
			
			MarkAllCardsAsWathced();
		}

		private void OnCollectionHarvested(CardsCollection collection)
		{
			TryScrollToFirstHarvestableElement(false);
		}

		private void TryScrollToFirstHarvestableElement(bool immediately)
		{
			_scrollHelper.ScrollToItem<CollectionsPageCarouselItemData>(data => data.IsReadyToHarvest(), !immediately);
		}

		public override void OnHide()
		{
			MarkAllCardsAsWathced();
		}

		private void MarkAllCardsAsWathced()
		{
			// The null-conditional call leaves pages that were never initialised without work when
			// they are destroyed.
			Manager?.GetCounters().MarkAllCardsAsWatched();
		}
	}
}

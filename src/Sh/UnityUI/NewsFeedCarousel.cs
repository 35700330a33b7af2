/*
 * Shows news items in a scrolling carousel. Awake builds it from the scroller, a factory that
 * instantiates the item prefab, and a callback that parents each created item under the vertical
 * layout. Init hands the data to the carousel, and OnDestroy clears it.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class NewsFeedCarousel : MonoBehaviour
	{
		[SerializeField]
		private CarouselScroller_DEPRECATED _scroll;
		[SerializeField]
		private VerticalLayoutGroup _layout;
		[SerializeField]
		private NewsFeedCarouselItem _itemPrefab;

		[System.NonSerialized]
		private Carousel_DEPRECATED<NewsItem> _carouselDeprecated;
		
		private void Awake()
		{
			_carouselDeprecated = new Carousel_DEPRECATED<NewsItem>(_scroll, new NewsFeedCarouselFactory(_itemPrefab),
				AddItemToLayout);
		}

		public void Init(IList<NewsItem> data)
		{
			_carouselDeprecated.Init(data);
		}

		private void AddItemToLayout(ICarouselItem<NewsItem> itemNewsFeed)
		{
			// The factory passed in Awake instantiates NewsFeedCarouselItem, which is the type
			// this cast expects.
			var newsFeedItem = (NewsFeedCarouselItem) itemNewsFeed;
			// Passing false keeps the item's local transform so the layout group can position it.
			newsFeedItem.transform.SetParent(_layout.transform, false);
		}

		protected virtual void OnDestroy()
		{
			_carouselDeprecated.Clear(true);
		}
	}

	public class NewsFeedCarouselFactory : ICarouselFactory<NewsItem>
	{
		private NewsFeedCarouselItem _prefab;

		public NewsFeedCarouselFactory(NewsFeedCarouselItem prefab)
		{
			_prefab = prefab;
		}
		public virtual ICarouselItem<NewsItem> Create()
		{
			return Object.Instantiate(_prefab);
		}
	}
}

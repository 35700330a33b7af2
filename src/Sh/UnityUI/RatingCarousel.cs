/*
 * Shows a players' top list in a carousel built the same way as the news feed. It keeps its own
 * copy of the entries so items can ask for their place. AddItemToLayout parents each created item
 * under the layout and gives it a reference back to this carousel. Clear empties the list and the
 * carousel, passing false, while OnDestroy passes true.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class RatingCarousel : MonoBehaviour
	{
		[SerializeField]
		private CarouselScroller_DEPRECATED _scroll;
		[SerializeField]
		private VerticalLayoutGroup _layout;
		[SerializeField]
		private RatingCarouselItem _itemPrefab;
		
		[System.NonSerialized]
		private Carousel_DEPRECATED<PlayersTopResponse.Types.TopEntry> _carouselDeprecated;

		private List<PlayersTopResponse.Types.TopEntry> _data = new List<PlayersTopResponse.Types.TopEntry>();
		
		protected virtual void Awake()
		{
			_carouselDeprecated = new Carousel_DEPRECATED<PlayersTopResponse.Types.TopEntry>(_scroll, new RatingCarouselFactory(_itemPrefab),
				AddItemToLayout);
		}

		public void Init(IList<PlayersTopResponse.Types.TopEntry> data)
		{
			// Each Init replaces the copy rather than appending to it.
			_data.Clear();
			_data.AddRange(data);
			_carouselDeprecated.Init(data);
		}

		public int GetPlace(PlayersTopResponse.Types.TopEntry topEntry)
		{
			// IndexOf is zero-based, so the first entry gets place 1, and an entry not in the list
			// gives -1 + 1 = 0.
			return _data.IndexOf(topEntry)+1;
		}

		private void AddItemToLayout(ICarouselItem<PlayersTopResponse.Types.TopEntry> itemTopEntry)
		{
			var ratingItem = (RatingCarouselItem) itemTopEntry;
			ratingItem.transform.SetParent(_layout.transform, false);
			ratingItem.ParentRatingCarousel = this;
		}

		protected virtual void OnDestroy()
		{
			_carouselDeprecated.Clear(true);
			_data.Clear();
		}

		public void Clear()
		{
			_data.Clear();
			_carouselDeprecated.Clear(false);
		}
	}

	public class RatingCarouselFactory : ICarouselFactory<PlayersTopResponse.Types.TopEntry>
	{
		private RatingCarouselItem _prefab;

		public RatingCarouselFactory(RatingCarouselItem ratingPrefab)
		{
			_prefab = ratingPrefab;
		}

		public virtual ICarouselItem<PlayersTopResponse.Types.TopEntry> Create()
		{
			return Object.Instantiate(_prefab);
		}
	}
}

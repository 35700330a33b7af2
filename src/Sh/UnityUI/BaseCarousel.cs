/*
 * Connects a list of data objects to a scrolling carousel of pooled prefab views. Awake builds the
 * Carousel<TData> from the scroll rect and gives it this class's store, restore and viewed
 * callbacks. An Init call made before Awake is held and replayed there. The scroll side then asks
 * RestoreElement for a view for each item it shows: a stored view is reused when one exists,
 * otherwise ItemPrefab is instantiated, and views come back through StoreElement. Scroll and query
 * methods turn a data object into its list index before delegating to the Carousel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Sh.UnityUI
{
	public abstract class BaseCarouselWithoutData : CarouselScrollRectOwner
	{
		/// <summary>
		/// Lets callers query scroll state without knowing the data type.
		/// </summary>
		public abstract bool CanScrollDown();
	}

	[DisallowMultipleComponent]
	public abstract class BaseCarousel<TData, TPrefab> : BaseCarouselWithoutData where TData : class where TPrefab : CarouselItem<TData>
	{
		[NonSerialized]
		protected Carousel<TData> Carousel;

		[UsedImplicitly, SerializeField]
		protected TPrefab ItemPrefab;

		/// <summary>
		/// Pool of views handed back by the carousel; RestoreElement takes from its end.
		/// </summary>
		private readonly List<CarouselItem<TData>> UnusedItems = new List<CarouselItem<TData>>();
		/// <summary>
		/// Data from an Init call made before Awake. Only the latest such call is kept, and a null
		/// list means nothing is replayed.
		/// </summary>
		private IList<TData> _waitForAwakeDataList;

		private TData _waitForAwakeData;

		protected void Awake()
		{
			// Carousel exists only from here on, so every method that goes straight to Carousel
			// needs Awake to have run.
			Carousel = new Carousel<TData>(GetCarouselScrollRect(), StoreElement, RestoreElement, OnElementViewed);

			if (_waitForAwakeDataList != null)
			{
				Init(_waitForAwakeDataList, _waitForAwakeData);
				_waitForAwakeDataList = null;
				_waitForAwakeData = null;
			}
		}

		/// <summary>
		/// True only when there is a non-empty list and its last item is not even partly visible.
		/// For example, with 5 items and only items 0 to 2 on screen, item 4 is not visible, so
		/// this returns true.
		/// </summary>
		public override bool CanScrollDown()
		{
			if (Carousel == null || GetDataList() == null)
			{
				return false;
			}

			return GetDataList().Count != 0 && !IsElementVisible(GetDataList()[GetDataList().Count - 1]);
		}

		public virtual void Init(IList<TData> data, TData scrollToThisElement = null)
		{
			if (Carousel == null)
			{
				// wait for Awake
				_waitForAwakeDataList = data;
				_waitForAwakeData = scrollToThisElement;
				return;
			}

			// A scroll target that is not in the list gives index -1, which is passed on as it is.
			int index = scrollToThisElement == null ? 0 : data.IndexOf(scrollToThisElement);

			Carousel.Init(data, index);
		}

		public bool IsInitializeComplete()
		{
			return Carousel != null && Carousel.IsInitializeComplete();
		}

		public IList<TData> GetDataList()
		{
			return Carousel.GetDataList();
		}

		public IList<TPrefab> GetVisibleItems()
		{
			return Carousel.GetVisibleItems<TPrefab>();
		}

		public bool IsElementVisible(TData data, bool full = false)
		{
			// Null or unlisted data is reported as not visible before any index lookup.
			if (data == null || !Carousel.GetDataList().Contains(data))
			{
				return false;
			}

			return Carousel.IsElementVisible(Carousel.GetDataList().IndexOf(data), full);
		}

		public void ScrollTo(TData data, bool force = false)
		{
			// Data not found gives -1, which Carousel.ScrollTo turns into a Refresh with
			// RememberRectIndex instead of a scroll.
			int index = data == null ? 0 : Carousel.GetDataList().IndexOf(data);

			Carousel.ScrollTo(index, force);
		}

		public void SmoothScrollTo(TData data)
		{
			int index = data == null ? 0 : Carousel.GetDataList().IndexOf(data);

			Carousel.SmoothScrollTo(index);
		}

		public void SmoothScrollTo(TData data, Vector2 maxScrollSpeed)
		{
			int index = data == null ? 0 : Carousel.GetDataList().IndexOf(data);

			Carousel.SmoothScrollTo(index, maxScrollSpeed);
		}

		public void SmoothScrollTo(TData data, AnimationCurve verticalSpeedCurve)
		{
			int index = data == null ? 0 : Carousel.GetDataList().IndexOf(data);

			Carousel.SmoothScrollTo(index, verticalSpeedCurve);
		}

		public bool IsSmoothScrollingNow()
		{
			return Carousel.IsSmoothScrollingNow();
		}

		public void ScrollToItem(Func<TData, bool> checkFunction, bool smooth)
		{
			// The first matching item wins, and a non-smooth jump passes force. If nothing
			// matches, the scroll position is left unchanged.
			TData item = GetDataList().FirstOrDefault(checkFunction);
			if (item == null)
			{
				return;
			}

			if (smooth)
			{
				SmoothScrollTo(item);
			}
			else
			{
				ScrollTo(item, true);
			}
		}

		public void Clear()
		{
			// Passes an empty list rather than null, so IsInitializeComplete stays true and the
			// carousel shows no items; before Awake it is still replayed.
			Init(new List<TData>(), null);
		}

		public void Refresh(CarouselRefreshStrategy strategy = CarouselRefreshStrategy.RememberRectIndex)
		{
			Carousel.Refresh(strategy);
		}

		public void RefreshWithNewData(IList<TData> data, CarouselRefreshStrategy strategy = CarouselRefreshStrategy.RememberRectIndex)
		{
			// Before the first Init, or before Awake, new data goes through Init instead, which
			// scrolls to the first item and ignores strategy.
			if (!IsInitializeComplete())
			{
				Init(data);
				return;
			}
			Carousel.RefreshWithNewData(data, strategy);
		}

		/// <summary>
		/// Hook called by Carousel each time a view is restored or created for a data item.
		/// </summary>
		protected virtual void OnElementViewed(TData element)
		{
		}

		/// <summary>
		/// Views arrive here already deactivated by Carousel and stay pooled until RestoreElement
		/// reuses them.
		/// </summary>
		protected virtual void StoreElement(CarouselItem<TData> element)
		{
			UnusedItems.Add(element);
		}


		/// <summary>
		/// Hook run on both reused and new views, after any Clear and before Init binds the data.
		/// </summary>
		protected virtual void PrepareRestoredElement(CarouselItem<TData> element)
		{
		}

		protected virtual CarouselItem<TData> RestoreElement(TData data)
		{
			CarouselItem<TData> element;

			if (UnusedItems.Count > 0)
			{
				// Takes the most recently stored view; Clear drops its old binding before it is
				// bound again.
				element = UnusedItems[UnusedItems.Count - 1];
				UnusedItems.Remove(element);

				element.Clear();

				PrepareRestoredElement(element);

				element.Init(data);

				return element;
			}

			// A fresh copy of ItemPrefab is made only when the pool is empty, and it is not passed
			// to Clear.
			element = Instantiate(ItemPrefab);
			PrepareRestoredElement(element);

			element.Init(data);

			return element;
		}

		/// <summary>
		/// These three forward to _scroll, which is not declared here and so comes from
		/// CarouselScrollRectOwner.
		/// </summary>
		public void CenterHorizontallyIfContentIsSmall()
        {
	        _scroll.CenterHorizontallyIfContentIsSmall();
        }

        public void CenterVerticallyIfContentIsSmall()
        {
	        _scroll.CenterVerticallyIfContentIsSmall();
        }

        public void RestoreHorizontalPivot()
        {
	        _scroll.RestoreHorizontalPivot();
        }
	}
}

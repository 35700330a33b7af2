/*
 * Maps a list of data objects onto the views of a CarouselScrollRect, which creates, reuses and
 * recycles views while scrolling. The constructor installs callbacks on the scroll rect so it can
 * request a view for an index, hand a view back, rebind a view, find a view's index and read the
 * item count. Making and pooling the view objects is left to delegates passed in by the owner.
 * When the scroll rect is reversed, every index is mirrored through GetCorrectIndex, so callers
 * use plain list order. Init or RefreshWithNewData must supply the list before indexes can be
 * used.
 */
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI
{
	/// <summary>
	/// Base for a view bound to one data item; Init binds it and Clear drops the binding so pooled
	/// views can be reused.
	/// </summary>
	public abstract class CarouselItem<TData> : MonoBehaviour, ICarouselItem<TData>
	{
		public abstract TData Data { get; protected set; }

		public RectTransform Rect => transform as RectTransform;

		/// <summary>
		/// Destroys the whole GameObject, not just this component.
		/// </summary>
		public virtual void Destroy() => Destroy(gameObject);

		public abstract void Init(TData data);

		public abstract void Clear();
	}

	public class Carousel<TData>
	{
		public delegate CarouselItem<TData> RestoreElementDelegate(TData data);

		public delegate int DataIndexer(TData data);

		public delegate void StoreElementDelegate(CarouselItem<TData> element);

		public delegate void OnElementViewedDelegate(TData element);

		private readonly CarouselScrollRect _scroll;

		[CanBeNull]
		private IList<TData> _data;

		private readonly StoreElementDelegate _storeElement;
		private readonly RestoreElementDelegate _restoreElement;
		private readonly OnElementViewedDelegate _onElementViewed;

		/// <summary>
		/// IndexOf by default, which relies on the list's own equality; it is used only to map a
		/// view's data back to a position.
		/// </summary>
		private DataIndexer _dataIndexer;
		private Action _onEndDrag;

		public Carousel(CarouselScrollRect scroll, StoreElementDelegate storeElement, RestoreElementDelegate restoreElement, OnElementViewedDelegate elementViewed)
		{
			_scroll = scroll;
			_storeElement = storeElement;
			_restoreElement = restoreElement;
			_onElementViewed = elementViewed;
			_dataIndexer = IndexOf;

			// From here on, the scroll rect calls back into this object for every view it creates,
			// stores or rebinds.
			_scroll.RestoreOrCreateElement = RestoreOrCreateElement;
			_scroll.IsStoreElementNeeded = IsStoreElementNeeded;
			_scroll.StoreElement = StoreElement;
			_scroll.InitElement = InitElement;

			_scroll.GetDataIndexOfElement = GetIndexOfElement;
			_scroll.GetTotalDataElementsCount = GetTotalElementCount;

			_scroll.OnScrollDragEnded = OnScrollDragEnded;
		}

		public void SetCustomIndexer(DataIndexer customDataIndexer)
		{
			_dataIndexer = customDataIndexer;
		}

		private void OnScrollDragEnded()
		{
			if (_onEndDrag != null)
			{
				_onEndDrag();
			}
		}

		public void SetOnEnddragAction(Action action)
		{
			_onEndDrag = action;
		}

		public void Init(IList<TData> data, int scrollToIndex)
		{
			_data = data;

			// Forces the scroll to the target; on a reversed rect, index 0 maps to the last list
			// position.
			_scroll.ScrollToIndex(GetCorrectIndex(scrollToIndex), true);
		}

		public bool IsInitializeComplete()
		{
			// Only whether a list has been given counts, so an empty list is still complete.
			return _data != null;
		}

		/// <summary>
		/// Gets only normal (not reversed) index of the element!
		/// </summary>
		/// <param name="index">Normal (not reversed) index</param>
		public bool IsElementVisible(int index, bool full = false)
		{
			return _scroll.IsElementVisible(GetCorrectIndex(index), full);
		}

		/// <summary>
		/// Gets only normal (not reversed) index of the element!
		/// </summary>
		/// <param name="index">Normal (not reversed) index</param>
		public void ScrollTo(int index, bool force)
		{
			// A negative index, such as -1 for data not in the list, refreshes with
			// RememberRectIndex instead of scrolling.
			if (index >= 0)
			{
				_scroll.ScrollToIndex(GetCorrectIndex(index), force);
			}
			else
			{
				Refresh(CarouselRefreshStrategy.RememberRectIndex);
			}
		}

		/// <summary>
		/// Gets only normal (not reversed) index of the element!
		/// </summary>
		/// <param name="index">Normal (not reversed) index</param>
		public void SmoothScrollTo(int index, [CanBeNull] AnimationCurve verticalSmoothScrollSpeed)
		{
			// The curve is set on the scroll rect before the scroll starts.
			_scroll.SetSmoothScrollSpeedCurve(verticalSmoothScrollSpeed);
			_scroll.SmoothScrollToIndex(GetCorrectIndex(index));
		}

		/// <summary>
		/// Gets only normal (not reversed) index of the element!
		/// </summary>
		/// <param name="index">Normal (not reversed) index</param>
		public void SmoothScrollTo(int index, Vector2 maxScrollSpeed)
		{
			_scroll.SetMaxSmoothScrollSpeed(maxScrollSpeed);
			_scroll.SmoothScrollToIndex(GetCorrectIndex(index));
		}

		/// <summary>
		/// Gets only normal (not reversed) index of the element!
		/// </summary>
		/// <param name="index">Normal (not reversed) index</param>
		public void SmoothScrollTo(int index)
		{
			_scroll.SmoothScrollToIndex(GetCorrectIndex(index));
		}

		public bool IsSmoothScrollingNow()
		{
			return _scroll.IsSmoothScrollingNow();
		}

		public void Refresh(CarouselRefreshStrategy strategy)
		{
			_scroll.Refresh(strategy);
		}

		public void RefreshWithNewData(IList<TData> data, CarouselRefreshStrategy strategy)
		{
			_data = data;

			_scroll.Refresh(strategy);
		}

		public IList<T> GetVisibleItems<T>()
		{
			// GetComponentsInChildren without includeInactive skips inactive objects, so views
			// deactivated by StoreElement are left out even if still under content.
			return _scroll.content.GetComponentsInChildren<T>();
		}

		public IList<TData> GetDataList()
		{
			return _data;
		}

		protected void ElementViewed(TData element)
		{
			if (_onElementViewed != null)
			{
				_onElementViewed(element);
			}
		}

		/// <summary>
		/// Null input or a missing CarouselItem is logged and reported as -1.
		/// </summary>
		private int GetIndexOfElement([NotNull] Transform elementTransform)
		{
			if (elementTransform == null)
			{
				Logger.Error("elementTransform can't be null!");
				return -1;
			}

			CarouselItem<TData> element = elementTransform.GetComponent<CarouselItem<TData>>();
			if (element == null)
			{
				Logger.Error("elementTransform must contains CarouselItem<TData> component!");
				return -1;
			}

			// The indexer gives a list position, which is then mirrored if the rect is reversed.
			return GetCorrectIndex(_dataIndexer(element.Data));
		}

		private int IndexOf(TData data)
		{
			return _data.IndexOf(data);
		}

		private int GetTotalElementCount()
		{
			// Zero before any list is set, so the scroll rect can ask before Init.
			return _data != null ? _data.Count : 0;
		}

		/// <summary>
		/// Gets only normal (not reversed) index of the element!
		/// </summary>
		/// <param name="index">Normal (not reversed) index</param>
		private TData GetData(int index)
		{
			return _data[GetCorrectIndex(index)];
		}

		/// <summary>
		/// Gets only normal (not reversed) index of the element!
		/// </summary>
		/// <param name="rawIndex">Normal (not reversed) index</param>
		private int GetCorrectIndex(int rawIndex)
		{
			// With 5 items reversed, 0 becomes 4 and 4 becomes 0. Applying it twice restores the
			// index, so scroll and list indexes convert both ways here. When reversed, it reads
			// _data.Count, so a list must be set.
			return _scroll.IsReverse() ? _data.Count - rawIndex - 1 : rawIndex;
		}

		#region STORE / RESTORE ELEMENT CALLBACKS

		private bool IsStoreElementNeeded()
		{
			// Answers true every time, so the scroll rect always hands views to StoreElement.
			return true; // data is always fixed for now
		}

		private void StoreElement(Transform elementTransform)
		{
			// Deactivated before the owner gets it, which also hides it from GetVisibleItems.
			elementTransform.gameObject.SetActive(false);
			_storeElement(elementTransform.GetComponent<CarouselItem<TData>>());
		}

		private MonoBehaviour RestoreOrCreateElement(int index)
		{
			// GetData mirrors the scroll index when reversed, and the viewed callback fires for
			// each view restored or created here.
			TData data = GetData(index);
			CarouselItem<TData> element = _restoreElement(data);
			// Views stored through StoreElement come back inactive, so they are switched on here.
			element.gameObject.SetActive(true);
			_onElementViewed(data);

			return element;
		}

		private void InitElement(Transform elementTransform, int index)
		{
			// Rebinds a view already in place to the data at a new index: Clear first, then Init.
			CarouselItem<TData> element = elementTransform.GetComponent<CarouselItem<TData>>();
			TData data = GetData(index);
			element.Clear();
			element.Init(data);
		}

		#endregion
	}
}

using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	/// <summary>
	/// A scroll rect whose content holds views of only a window of the data: the owner (Carousel,
	/// LazyScrollRect) hands out views by data index through the callbacks, and as the content
	/// moves the subclass tells (by the view and content bounds) where a view must be added or may
	/// be taken away. Views taken away are stored when the owner asks for it, else parked hidden.
	/// </summary>
	public abstract class CarouselScrollRect : ScrollRect
	{
		/// <summary>
		/// A view is taken away only once it lies this many of its sizes outside the view.
		/// </summary>
		protected const float DeleteItemThresholdMultiplier = 1.5f;

		/// <summary>
		/// The rect items are measured against: the viewport, or the scroll rect itself when no
		/// viewport is set (what ScrollRect's own viewRect gives).
		/// </summary>
		protected RectTransform ViewRectOrSelf
		{
			get { return viewport != null ? viewport : (RectTransform)transform; }
		}

		public Func<int, MonoBehaviour> RestoreOrCreateElement;
		public Func<bool> IsStoreElementNeeded;
		public Action<Transform> StoreElement;
		public Action<Transform, int> InitElement;
		public Func<Transform, int> GetDataIndexOfElement;
		public Func<int> GetTotalDataElementsCount;
		public Action OnScrollDragEnded;

		[SerializeField]
		private bool _reverse;

		private int _itemTypeStart;
		private int _itemTypeEnd;
		private readonly List<Transform> _parked = new List<Transform>();
		private bool _isDragging;
		private bool _dragEnabled = true;
		private bool _dragCounterForce = true;
		private AnimationCurve _smoothScrollSpeedCurve;
		private Vector2 _maxSmoothScrollSpeed;

		protected override void Awake()
		{
			base.Awake();
		}

		public bool IsReverse()
		{
			return _reverse;
		}

		protected virtual bool IsHorizontal()
		{
			return false;
		}

		protected virtual bool IsVertical()
		{
			return false;
		}

		protected abstract float GetSize(RectTransform item);

		protected abstract float GetDimension(Vector2 vector);

		protected abstract Vector2 GetVector(float value);

		protected abstract bool IsNewItemAtStartNeeded(Bounds viewBounds, Bounds contentBounds, bool includeSpacing);

		protected abstract bool IsDeleteItemAtStartNeeded(Bounds viewBounds, Bounds contentBounds);

		protected abstract bool IsNewItemAtEndNeeded(Bounds viewBounds, Bounds contentBounds, bool includeSpacing);

		protected abstract bool IsDeleteItemAtEndNeeded(Bounds viewBounds, Bounds contentBounds);

		protected abstract Vector2 GetStartVisibleTransformOffset(Bounds viewBounds, Bounds contentBounds);

		protected abstract Vector2 GetEndVisibleTransformOffset(Bounds viewBounds, Bounds contentBounds);

		protected abstract void UpdateContentRectTransform(bool fromInit);

		#region Layout

		protected RectOffset padding
		{
			get
			{
				var layout = content != null ? content.GetComponent<LayoutGroup>() : null;
				return layout != null ? layout.padding : new RectOffset();
			}
		}

		public float GetSpacing()
		{
			if (content == null)
				return 0;
			var line = content.GetComponent<HorizontalOrVerticalLayoutGroup>();
			if (line != null)
				return line.spacing;
			var grid = content.GetComponent<GridLayoutGroup>();
			if (grid != null)
				return IsHorizontal() ? grid.spacing.x : grid.spacing.y;
			return 0;
		}

		protected int GetConstraintCount()
		{
			var grid = content != null ? content.GetComponent<GridLayoutGroup>() : null;
			return grid != null && grid.constraint != GridLayoutGroup.Constraint.Flexible ? grid.constraintCount : 1;
		}

		protected int GetVisibleTransformsCount()
		{
			return content.childCount;
		}

		protected float GetSizeStart()
		{
			return content.childCount == 0 ? 0 : GetSize((RectTransform)content.GetChild(0));
		}

		protected float GetSizeEnd()
		{
			return content.childCount == 0 ? 0 : GetSize((RectTransform)content.GetChild(content.childCount - 1));
		}

		/// <summary>
		/// The size of one view, spacing left out.
		/// </summary>
		public float GetItemSize()
		{
			return GetSizeStart() - GetSpacing();
		}

		private Bounds GetViewBounds()
		{
			Rect rect = ViewRectOrSelf.rect;
			return new Bounds(rect.center, rect.size);
		}

		private Bounds GetContentBounds()
		{
			return GetBounds(content);
		}

		/// <summary>
		/// The bounds of a rect under the view, in the view's space.
		/// </summary>
		private Bounds GetBounds(RectTransform rectTransform)
		{
			Vector3 min = ViewRectOrSelf.InverseTransformPoint(rectTransform.TransformPoint(rectTransform.rect.min));
			Vector3 max = ViewRectOrSelf.InverseTransformPoint(rectTransform.TransformPoint(rectTransform.rect.max));
			var bounds = new Bounds(min, Vector3.zero);
			bounds.Encapsulate(max);
			return bounds;
		}

		/// <summary>
		/// How far the content has moved forward from its start.
		/// </summary>
		private float GetScrolledOffset()
		{
			return GetDimension(content.anchoredPosition) * GetDimension(GetVector(1));
		}

		#endregion

		#region Views

		private int GetTotalCount()
		{
			return GetTotalDataElementsCount != null ? GetTotalDataElementsCount() : 0;
		}

		private void AddItem(int index, bool atStart)
		{
			MonoBehaviour element = RestoreOrCreateElement(index);
			Transform elementTransform = element.transform;
			_parked.Remove(elementTransform);
			elementTransform.SetParent(content, false);
			element.gameObject.SetActive(true);
			if (atStart)
				elementTransform.SetAsFirstSibling();
			else
				elementTransform.SetAsLastSibling();
			InitElement(elementTransform, index);
		}

		private void RemoveItem(Transform elementTransform)
		{
			if (IsStoreElementNeeded == null || IsStoreElementNeeded())
			{
				StoreElement(elementTransform);
				if (elementTransform != null && elementTransform.parent == content)
					elementTransform.SetParent(transform, false);
				return;
			}

			// Kept for the owner, hidden outside the content, until StoreInvisible.
			elementTransform.gameObject.SetActive(false);
			elementTransform.SetParent(transform, false);
			_parked.Add(elementTransform);
		}

		/// <summary>
		/// Gives the owner every view that is not in the content now.
		/// </summary>
		public void StoreInvisible()
		{
			foreach (Transform parked in _parked.ToArray())
			{
				_parked.Remove(parked);
				StoreElement(parked);
			}
		}

		private void ClearItems()
		{
			for (int i = content.childCount - 1; i >= 0; i--)
				RemoveItem(content.GetChild(i));
			_itemTypeStart = 0;
			_itemTypeEnd = 0;
		}

		/// <summary>
		/// Rebuilds the views from the given data index, with the content at its start.
		/// </summary>
		private void FillFrom(int index)
		{
			ClearItems();
			int total = GetTotalCount();
			index = Mathf.Clamp(index, 0, Mathf.Max(0, total - 1));
			_itemTypeStart = index;
			_itemTypeEnd = index;
			UpdateContentRectTransform(true);
			StopMovement();

			while (_itemTypeEnd < total && (_itemTypeEnd == _itemTypeStart || IsNewItemAtEndNeeded(GetViewBounds(), GetContentBounds(), false)))
			{
				AddItem(_itemTypeEnd, false);
				_itemTypeEnd++;
			}
		}

		protected virtual void LateUpdate()
		{
			if (content == null || GetTotalDataElementsCount == null)
				return;

			int total = GetTotalCount();
			if (_itemTypeEnd > total)
			{
				FillFrom(_itemTypeStart);
				return;
			}

			Bounds viewBounds = GetViewBounds();
			if (content.childCount > 1 && IsDeleteItemAtEndNeeded(viewBounds, GetContentBounds()))
			{
				RemoveItem(content.GetChild(content.childCount - 1));
				_itemTypeEnd--;
			}

			if (content.childCount > 1 && IsDeleteItemAtStartNeeded(viewBounds, GetContentBounds()))
			{
				float size = GetSizeStart();
				RemoveItem(content.GetChild(0));
				_itemTypeStart++;
				content.anchoredPosition -= GetVector(size);
			}

			if (_itemTypeEnd < total && IsNewItemAtEndNeeded(viewBounds, GetContentBounds(), true))
			{
				AddItem(_itemTypeEnd, false);
				_itemTypeEnd++;
			}

			if (_itemTypeStart > 0 && IsNewItemAtStartNeeded(viewBounds, GetContentBounds(), true))
			{
				_itemTypeStart--;
				AddItem(_itemTypeStart, true);
				content.anchoredPosition += GetVector(GetSizeStart());
			}

			// At the first view the content is pulled back to its start while it is not dragged.
			if (_dragCounterForce && !_isDragging && _itemTypeStart == 0 && GetScrolledOffset() < 0)
			{
				content.anchoredPosition = Vector2.zero;
				StopMovement();
			}
		}

		#endregion

		#region Scrolling

		public void ScrollToIndex(int index, bool force)
		{
			if (!force && IsElementVisible(index, true))
				return;
			FillFrom(index);
		}

		/// <summary>
		/// The stand-in has no frame-by-frame animation of the scroll: the view goes to the element
		/// at once.
		/// </summary>
		public void SmoothScrollToIndex(int index)
		{
			ScrollToIndex(index, false);
		}

		public void SetSmoothScrollSpeedCurve(AnimationCurve curve)
		{
			_smoothScrollSpeedCurve = curve;
		}

		public void SetMaxSmoothScrollSpeed(Vector2 maxSpeed)
		{
			_maxSmoothScrollSpeed = maxSpeed;
		}

		public bool IsSmoothScrollingNow()
		{
			return false;
		}

		public bool IsScrollingNow()
		{
			return _isDragging || velocity != Vector2.zero;
		}

		public void StopScrolling()
		{
			StopMovement();
		}

		public bool IsElementVisible(int index, bool full)
		{
			if (index < _itemTypeStart || index >= _itemTypeEnd || content == null)
				return false;
			Bounds view = GetViewBounds();
			Bounds element = GetBounds((RectTransform)content.GetChild(index - _itemTypeStart));
			if (full)
				return view.Contains(element.min) && view.Contains(element.max);
			return view.Intersects(element);
		}

		/// <summary>
		/// Keeps the first shown element where it is: rebuilds from it, from either end, or from the
		/// element of the same data.
		/// </summary>
		public void Refresh(CarouselRefreshStrategy strategy)
		{
			if (content == null)
				return;
			int total = GetTotalCount();
			switch (strategy)
			{
				case CarouselRefreshStrategy.ScrollToBegin:
					FillFrom(0);
					break;
				case CarouselRefreshStrategy.ScrollToEnd:
					FillFrom(total - 1);
					break;
				case CarouselRefreshStrategy.RememberDataIndex:
					int dataIndex = content.childCount > 0 && GetDataIndexOfElement != null ? GetDataIndexOfElement(content.GetChild(0)) : _itemTypeStart;
					FillFrom(dataIndex >= 0 ? dataIndex : _itemTypeStart);
					break;
				default:
					FillFrom(_itemTypeStart);
					break;
			}
		}

		/// <summary>
		/// The distance to scroll forward until the element's start, moved by delta, reaches the
		/// start of the view; not less than minDistance.
		/// </summary>
		public float EstimateDistanceToElement(int index, float delta, float minDistance)
		{
			float step = GetItemSize() + GetSpacing();
			float distance = (index - _itemTypeStart) * step - GetScrolledOffset() + delta;
			return Mathf.Max(distance, minDistance);
		}

		public float GetVelocity()
		{
			return GetDimension(velocity);
		}

		public void SetVelocity(float value)
		{
			velocity = IsHorizontal() ? new Vector2(value, 0) : new Vector2(0, value);
		}

		/// <summary>
		/// Content narrower than the view is put in the middle of it.
		/// </summary>
		public void CenterHorizontallyIfContentIsSmall()
		{
			if (content == null || content.rect.width >= ViewRectOrSelf.rect.width)
				return;
			content.pivot = new Vector2(0.5f, content.pivot.y);
			content.anchorMin = new Vector2(0.5f, content.anchorMin.y);
			content.anchorMax = new Vector2(0.5f, content.anchorMax.y);
			content.anchoredPosition = new Vector2(0, content.anchoredPosition.y);
		}

		public void CenterVerticallyIfContentIsSmall()
		{
			if (content == null || content.rect.height >= ViewRectOrSelf.rect.height)
				return;
			content.pivot = new Vector2(content.pivot.x, 0.5f);
			content.anchorMin = new Vector2(content.anchorMin.x, 0.5f);
			content.anchorMax = new Vector2(content.anchorMax.x, 0.5f);
			content.anchoredPosition = new Vector2(content.anchoredPosition.x, 0);
		}

		/// <summary>
		/// Puts the content back on the edge it grows from, after CenterHorizontallyIfContentIsSmall.
		/// </summary>
		public void RestoreHorizontalPivot()
		{
			UpdateContentRectTransform(false);
		}

		#endregion

		#region Dragging

		public bool IsDragging()
		{
			return _isDragging;
		}

		public void SetDragEnabledForced(bool enabled)
		{
			_dragEnabled = enabled;
			if (!enabled)
				_isDragging = false;
		}

		/// <summary>
		/// The content is no longer pulled back to its start.
		/// </summary>
		public void DisableDragCounterForce()
		{
			_dragCounterForce = false;
		}

		public override void OnBeginDrag(PointerEventData eventData)
		{
			if (!_dragEnabled)
				return;
			_isDragging = true;
			base.OnBeginDrag(eventData);
		}

		public override void OnDrag(PointerEventData eventData)
		{
			if (!_dragEnabled)
				return;
			base.OnDrag(eventData);
		}

		public override void OnEndDrag(PointerEventData eventData)
		{
			if (!_dragEnabled)
				return;
			_isDragging = false;
			base.OnEndDrag(eventData);
			if (OnScrollDragEnded != null)
				OnScrollDragEnded();
		}

		#endregion
	}
}

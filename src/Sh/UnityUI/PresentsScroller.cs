/*
 * Drives a horizontal carousel so that one item settles at the viewport centre, then reports that
 * item's data through the select handler. LateUpdate watches drag edges: starting a drag clears
 * the selection and cancels animations, and ending one starts SnapToCenter. Snapping and explicit
 * scroll requests run SmoothScrollToCenterRoutined, which sets the carousel velocity each frame
 * until the item is within one world unit of centre. On Start the carousel is hidden, centred and
 * faded in over ten frames; _animationCoroutine stays non-null while that fade is pending, so
 * OnEnable and a drag start can force full alpha.
 */
namespace Sh.UnityUI
{
	using UnityEngine;
	using UnityEngine.UI;
	using System.Collections;
	using System.Collections.Generic;
	using System;
	using UnityEngine.Events;

	class PresentsScroller : MonoBehaviour
	{
		#region Fields

		[SerializeField] private CarouselScrollRect _carousel;

		private Action<IPresentData> _onSelect;
		private bool _prevDragState;

		private const float SmoothScrollVelocity = 8f;

		private const float ScrollVelocityThreshold = 51200f;

		private float _shiftThreshold;
		
		private static readonly Vector3[] _getElementWorldCenterXCache = new Vector3[4];

		private float ShiftThreshold
		{
			// When unset, this is ten percent of screen width: 192 on a 1920-pixel screen.
			get { return _shiftThreshold != 0 ? _shiftThreshold : Screen.width * 0.1f; }
		}

		#endregion
		private IEnumerator _animationCoroutine;
		
		private CanvasGroup _canvasGroup;
		/// <summary>
		/// Unity calls OnEnable before Start, so the first enable skips the recentring that Start's
		/// fade coroutine already does.
		/// </summary>
		private bool _isFirstOnEnable = true;

		public CanvasGroup CanvasGroup
		{
			// Created on first access and kept; Start uses it for the fade-in.
			get { return _canvasGroup ?? (_canvasGroup = gameObject.AddComponent<CanvasGroup>()); }
		}

		public void SetSelectElementHandler(Action<IPresentData> onSelect)
		{
			_onSelect = onSelect;
		}

		private void SelectElement(IPresentData data)
		{
			if (_onSelect != null)
			{
				_onSelect(data);
			}
		}

		protected void Start()
		{
			CanvasGroup.alpha = 0f;
			_animationCoroutine = ShowCarouselDelayed();
			StartCoroutine(_animationCoroutine);
		}

		protected void OnDisable()
		{
			if (_carousel != null)
			{
				// Zeroed so the carousel does not drift on stale inertia when shown again.
				_carousel.velocity = Vector2.zero;
			}
			_isFirstOnEnable = false;
			// This also stops a running fade; OnEnable then restores full alpha.
			StopAllCoroutines();
		}

		protected void OnEnable()
		{
			if (_animationCoroutine != null)
			{
				CanvasGroup.alpha = 1f;
				_animationCoroutine = null;
			}
			// Seeded from the current state so LateUpdate does not see a false drag edge right
			// after enabling.
			_prevDragState = _carousel.IsDragging();
			if (!_isFirstOnEnable)
			{
				_carousel.velocity = Vector2.zero;
				StartCoroutine(FixFirstFramePosition());
			}
			_isFirstOnEnable = false;
		}

		protected void LateUpdate()
		{
			var isDragging = _carousel.IsDragging();
			// On drag start the selection is cleared and any snap, scroll or fade is cancelled,
			// with the fade jumped to full alpha.
			if (isDragging && !_prevDragState)
			{
				SelectElement(null);
				StopAllCoroutines();
				if (_animationCoroutine != null)
				{
					CanvasGroup.alpha = 1f;
					_animationCoroutine = null;
				}
			}

			if (!isDragging && _prevDragState)
			{
				StopAllCoroutines();
				StartCoroutine(SnapToCenter());
			}
			_prevDragState = isDragging;
		}

		private float GetClampedTime()
		{
			// For example, a 200 fps frame counts as 1/120 s and a 5 fps frame as 0.1 s.
			return Mathf.Clamp(Time.deltaTime, 0.008333334f, 0.1f); // clamp from less then 120fps and then more then 10fps
		}

		private IEnumerator SnapToCenter()
		{
			// At 60 fps this is 25600 × 1/60 ≈ 427; a release below it counts as slow and snaps
			// straight to the nearest item.
			var halfThreshold = ScrollVelocityThreshold / 2f * GetClampedTime();
			if (Mathf.Abs(_carousel.velocity.x) < halfThreshold)
			{
				var visibleItems = GetVisibleItems();
				// With three or fewer items no snap is made.
				if (visibleItems.Count > 3)
				{
					var centerIndex = FindCenterIndex();
					if (centerIndex < 0)
					{
						Sh.Utils.Log.Logger.Error("PresentsPurchaseCarousel.SnapToCenterAfter wrong index");
						yield break;
					}
					yield return SmoothScrollToCenterRoutined(visibleItems[centerIndex], SmoothScrollVelocity);
				}
				yield break;
			}
			
			// A fling is left to slow until it drops under the full threshold, about 853 at 60
			// fps, before a target is chosen.
			while (Mathf.Abs(_carousel.velocity.x) > ScrollVelocityThreshold * GetClampedTime())
			{
				yield return null;
			}
			
			var items = GetVisibleItems();
			if (items.Count > 3)
			{
				var centerIndex = FindCenterIndex();
				if (centerIndex < 0)
				{
					Sh.Utils.Log.Logger.Error("PresentsPurchaseCarousel.SnapToCenterAfter wrong index");
					yield break;
				}
				
				// After a fling, the target is the item next to the nearest one in the direction
				// of movement, kept within the ends of the list.
				if (_carousel.velocity.x > 0)
				{
					centerIndex--;
				}
				else
				{
					centerIndex++;
				}
				centerIndex = Mathf.Clamp(centerIndex, 0, items.Count - 1);
				yield return SmoothScrollToCenterRoutined(items[centerIndex], SmoothScrollVelocity);
			}
		}

		private IEnumerator ShowCarouselDelayed()
		{
			yield return FixFirstFramePosition();

			// Alpha goes 0.1, 0.2 … 1.0, one step per frame.
			for (var i = 0; i < 10; i++)
			{
				yield return null;
				CanvasGroup.alpha = (i + 1) / 10f;
			}

			_animationCoroutine = null;
		}

		private IEnumerator FixFirstFramePosition()
		{
			yield return null;

			var centerIndex = FindCenterIndex();
			if (centerIndex < 0) yield break;
			var targetItem = GetVisibleItems()[centerIndex];

			// Started rather than awaited, so the fade-in runs while the scroll is still moving.
			StartCoroutine(SmoothScrollToCenterRoutined(targetItem, SmoothScrollVelocity));

		}

		private IList<IPresentPurchasePreview> GetVisibleItems()
		{
			// Inactive children are skipped, and results come in hierarchy order, which
			// FindCenterIndex relies on.
			return _carousel.content.GetComponentsInChildren<IPresentPurchasePreview>();
		}

		/// <summary>
		/// Assumes children are ordered left to right and stops as soon as the distance starts to
		/// grow. Returns -1 only when there are no items.
		/// </summary>
		private int FindCenterIndex()
		{
			var viewport = _carousel.viewport;
			var viewportCenter = GetElementWorldCenterX(viewport);
			var dist = float.MaxValue;
			var result = 0;
			var rectIndex = GetVisibleItems();
			// For distances 300, 120, 40, 90 it returns 2 on reaching 90; an equal distance also
			// ends the search.
			for (var i = 0; i < rectIndex.Count; ++i)
			{
				var item = rectIndex[i];
				var itemCenter = GetElementWorldCenterX(item.rectTransform);
				var newDist = Mathf.Abs(viewportCenter - itemCenter);
				if (dist > newDist)
				{
					dist = newDist;
					result = i;
				}
				else
				{
					return result;
				}
			}
			return rectIndex.Count > 0 ? result : -1;
		}
		
		private readonly Dictionary<IPresentPurchasePreview, UnityAction> _smoothScrollToCenterCache = new Dictionary<IPresentPurchasePreview, UnityAction>(new PresentPurchasePreviewEqualityComparer());
		
		public UnityAction GetOrCreateSmoothScrollToAction(IPresentPurchasePreview view)
		{
			UnityAction action;
			if (!_smoothScrollToCenterCache.TryGetValue(view, out action))
			{
				// Cached so the same view always gets the same delegate instance, which
				// UnityEvent.RemoveListener needs in order to find it.
				action = () => { SmoothScrollToCenter(view); };
				_smoothScrollToCenterCache[view] = action;
			}
			return action;
		}
		
		public void SmoothScrollToCenter(IPresentPurchasePreview view)
		{
			// Cancels any snap, fade or earlier scroll so only one routine sets the velocity.
			StopAllCoroutines();
			StartCoroutine(SmoothScrollToCenterRoutined(view, SmoothScrollVelocity));
		}

		private IEnumerator SmoothScrollToCenterRoutined(IPresentPurchasePreview targetItem, float velocity)
		{
			// The selection is cleared while moving and set again only on arrival.
			SelectElement(null);
			_carousel.velocity = Vector2.zero;
			var viewport = _carousel.viewport;
			while (true)
			{
				var itemCenter = GetElementWorldCenterX(targetItem.rectTransform);
				var viewportCenter = GetElementWorldCenterX(viewport);
				if (Mathf.Abs(viewportCenter - itemCenter) < 1f)
				{
					_carousel.velocity = Vector2.zero;
					SelectElement(targetItem.Data);
					yield break;
				}
				var shift = new Vector2(Mathf.Clamp(viewportCenter - itemCenter, -ShiftThreshold, ShiftThreshold), 0f);
				// Each frame asks for about an eighth of the clamped gap per frame in the
				// carousel's local units: a 40-unit gap at scale 1 and 60 fps gives 40 / 8 × 60 =
				// 300.
				_carousel.velocity = shift / velocity / viewport.lossyScale.x / GetClampedTime();
				// Small speeds are raised to 5 in the same direction so the final approach does
				// not stall short of the 1-unit stop.
				if (Mathf.Abs(_carousel.velocity.x) < 5f)
				{
					var correctedVelocity = _carousel.velocity;
					correctedVelocity.x = Mathf.Sign(correctedVelocity.x) * 5;
					_carousel.velocity = correctedVelocity;
				}
				yield return null;
			}
		}

		private static float GetElementWorldCenterX(RectTransform rectTransform)
		{
			// Corners come bottom-left, top-left, top-right, bottom-right, so 0 and 3 span the
			// bottom edge; the static array is reused so no array is allocated per call.
			rectTransform.GetWorldCorners(_getElementWorldCenterXCache);
			return _getElementWorldCenterXCache[0].x + (_getElementWorldCenterXCache[3].x - _getElementWorldCenterXCache[0].x) / 2;
		}
	}
}

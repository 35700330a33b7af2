using System;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	/// <summary>
	/// Scroll rect of Carousel_DEPRECATED (vertical): when the content has moved one item past an
	/// end, it asks the carousel to move a row of items over (the swap handlers) and moves the
	/// content back by the size they return, so a few views show any number of elements.
	/// </summary>
	public class CarouselScroller_DEPRECATED : ScrollRect
	{
		[SerializeField]
		private bool _looped;

		private Func<Vector2?> _swapForward;
		private Func<Vector2?> _swapBackward;

		public bool Looped
		{
			get { return _looped; }
		}

		public RectTransform Content
		{
			get { return content; }
		}

		public RectTransform ViewRect
		{
			get { return viewport != null ? viewport : (RectTransform)transform; }
		}

		public void SetSwapHandlers(Func<Vector2?> swapForward, Func<Vector2?> swapBackward)
		{
			_swapForward = swapForward;
			_swapBackward = swapBackward;
		}

		/// <summary>
		/// How far the content has moved forward along the scroll axis.
		/// </summary>
		protected virtual float GetOffset(Vector2 anchoredPosition)
		{
			return anchoredPosition.y;
		}

		protected virtual Vector2 GetShift(Vector2 size)
		{
			return new Vector2(0, size.y);
		}

		protected virtual float GetItemSize(Rect rect)
		{
			return rect.height;
		}

		protected virtual void LateUpdate()
		{
			if (content == null || content.childCount == 0)
				return;

			float itemSize = GetItemSize(((RectTransform)content.GetChild(0)).rect);
			float offset = GetOffset(content.anchoredPosition);
			if (itemSize > 0 && offset > itemSize && _swapForward != null)
			{
				Vector2? size = _swapForward();
				if (size.HasValue)
					content.anchoredPosition -= GetShift(size.Value);
			}
			else if (offset < 0 && _swapBackward != null)
			{
				Vector2? size = _swapBackward();
				if (size.HasValue)
					content.anchoredPosition += GetShift(size.Value);
			}
		}
	}

	/// <summary>
	/// The horizontal scroller of Carousel_DEPRECATED: the content moves left as it goes forward.
	/// </summary>
	public class CarouselHorizontalScroller_DEPRECATED : CarouselScroller_DEPRECATED
	{
		protected override float GetOffset(Vector2 anchoredPosition)
		{
			return -anchoredPosition.x;
		}

		protected override Vector2 GetShift(Vector2 size)
		{
			return new Vector2(-size.x, 0);
		}

		protected override float GetItemSize(Rect rect)
		{
			return rect.width;
		}
	}
}

using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	/// <summary>
	/// Shrinks a scroll item as it moves away from the centre of its scroll view: full size at the
	/// centre, down to MinScale at half the viewport's width (or height) away.
	/// </summary>
	public class ScrollScaler : MonoBehaviour
	{
		public float MinScale = 0.8f;

		private ScrollRect _scrollRect;
		private RectTransform _rectTransform;

		protected void Awake()
		{
			_rectTransform = transform as RectTransform;
			_scrollRect = GetComponentInParent<ScrollRect>();
		}

		protected void LateUpdate()
		{
			if (_rectTransform == null)
				return;
			if (_scrollRect == null)
			{
				_scrollRect = GetComponentInParent<ScrollRect>();
				if (_scrollRect == null)
					return;
			}

			RectTransform viewport = _scrollRect.viewport != null
				? _scrollRect.viewport
				: (RectTransform)_scrollRect.transform;
			Vector3 center = viewport.InverseTransformPoint(viewport.TransformPoint(viewport.rect.center));
			Vector3 local = viewport.InverseTransformPoint(_rectTransform.TransformPoint(_rectTransform.rect.center)) - center;

			float distance;
			float halfSize;
			if (_scrollRect.horizontal || !_scrollRect.vertical)
			{
				distance = Mathf.Abs(local.x);
				halfSize = viewport.rect.width / 2;
			}
			else
			{
				distance = Mathf.Abs(local.y);
				halfSize = viewport.rect.height / 2;
			}

			float t = halfSize > 0 ? Mathf.Clamp01(distance / halfSize) : 0;
			float scale = Mathf.Lerp(1f, MinScale, t);
			_rectTransform.localScale = new Vector3(scale, scale, 1f);
		}
	}
}

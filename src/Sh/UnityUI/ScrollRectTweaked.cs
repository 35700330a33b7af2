using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	/// <summary>
	/// A horizontal scroll of items with a focus at the viewport's middle: the item nearest to it
	/// is the focused one, and a change of it is told through OnFocusedItemChanged.
	/// </summary>
	public class ScrollRectTweaked : ScrollRect
	{
		private readonly List<RectTransform> _items = new List<RectTransform>();
		private RectTransform _focusedItem;

		public event Action<GameObject> OnFocusedItemChanged;

		protected override void Awake()
		{
			base.Awake();
			onValueChanged.AddListener(position => OnValueChanged());
		}

		public void AddItem(GameObject item)
		{
			var rect = item.GetComponent<RectTransform>();
			rect.SetParent(content != null ? content : (RectTransform)transform, false);
			_items.Add(rect);
		}

		/// <summary>
		/// Scrolls so that the item stands at the focus.
		/// </summary>
		public void SetScrollToItem(RectTransform item)
		{
			if (content == null)
				return;
			RectTransform view = viewport != null ? viewport : (RectTransform)transform;
			float scrollable = content.rect.width - view.rect.width;
			if (scrollable <= 0)
				return;
			float itemCenter = item.localPosition.x - content.rect.xMin;
			horizontalNormalizedPosition = Mathf.Clamp01((itemCenter - view.rect.width / 2) / scrollable);
			OnValueChanged();
		}

		/// <summary>
		/// Finds the item nearest to the focus and tells when it is another one.
		/// </summary>
		public void OnValueChanged()
		{
			RectTransform view = viewport != null ? viewport : (RectTransform)transform;
			Vector3 focus = view.TransformPoint(view.rect.center);
			RectTransform nearest = null;
			float nearestDistance = float.MaxValue;
			foreach (var item in _items)
			{
				if (item == null || !item.gameObject.activeInHierarchy)
					continue;
				float distance = Mathf.Abs(item.position.x - focus.x);
				if (distance < nearestDistance)
				{
					nearestDistance = distance;
					nearest = item;
				}
			}
			if (nearest == null || nearest == _focusedItem)
				return;
			_focusedItem = nearest;
			if (OnFocusedItemChanged != null)
				OnFocusedItemChanged(nearest.gameObject);
		}
	}
}

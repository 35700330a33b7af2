/*
 * Keeps a vertical ScrollRect's items in step with a data list and scrolls to an item picked by a
 * predicate. Init reuses the existing children, creating or destroying only the difference, then
 * initialises each item and records its data and its self-reported height. ScrollToItem sums those
 * heights to find the item's offset and turns it into a normalized position, applied at once or by
 * a coroutine over _scrollDuration seconds. The heights stay as they were at the last Init.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Components.Scrolls
{
	/// <summary>
	/// Fills a vertical scroll with one item a data element and scrolls to the first element that a
	/// condition picks, each item telling its own height.
	/// </summary>
	public class ScrollHelper : MonoBehaviour
	{
		/// <summary>
		/// Each item reports its own height for a given data element, so items need not share one
		/// size.
		/// </summary>
		public interface IItem<in TData>
		{
			float GetSize(TData data);
		}

		[SerializeField]
		private ScrollRect _scroll;

		[SerializeField]
		private float _scrollDuration = 0.3f;

		/// <summary>
		/// Stored as object so that ScrollToItem can be generic on its own; elements of another
		/// type are skipped.
		/// </summary>
		private readonly List<object> _data = new List<object>();
		private readonly List<float> _sizes = new List<float>();
		private Coroutine _scrollCoroutine;

		private ScrollRect Scroll
		{
			// Falls back to a ScrollRect on the same object and caches it.
			get { return _scroll != null ? _scroll : (_scroll = GetComponent<ScrollRect>()); }
		}

		private Transform Content
		{
			// Without a scroll or its content, items go under this object's own transform.
			get { return Scroll != null && Scroll.content != null ? Scroll.content : transform; }
		}

		public void Init<TItem, TData>(IList<TData> data, TItem prefab, Action<TItem, TData> init)
			where TItem : Component, IItem<TData>
		{
			_data.Clear();
			_sizes.Clear();
			Transform content = Content;
			while (content.childCount < data.Count)
				Instantiate(prefab, content, false);
			for (int i = content.childCount - 1; i >= data.Count; i--)
			{
				Transform child = content.GetChild(i);
				// Detached first because Destroy waits until the end of the frame; this way
				// GetChild(i) below sees only the kept children.
				child.SetParent(null, false);
				Destroy(child.gameObject);
			}
			for (int i = 0; i < data.Count; i++)
			{
				TItem item = content.GetChild(i).GetComponent<TItem>();
				init(item, data[i]);
				_data.Add(data[i]);
				_sizes.Add(item.GetSize(data[i]));
			}
		}

		/// <summary>
		/// Brings the first element that the condition picks to the top; false when none does.
		/// </summary>
		public bool ScrollToItem<TData>(Func<TData, bool> condition, bool animated)
		{
			float offset = 0;
			float total = 0;
			int found = -1;
			for (int i = 0; i < _data.Count; i++)
			{
				// Summing goes on after the match, so that total becomes the full content height.
				if (found < 0 && _data[i] is TData && condition((TData)_data[i]))
				{
					found = i;
					offset = total;
				}
				total += _sizes[i];
			}
			if (found < 0 || Scroll == null)
				return false;

			float viewHeight = Scroll.viewport != null ? Scroll.viewport.rect.height : ((RectTransform)Scroll.transform).rect.height;
			float scrollable = total - viewHeight;
			// A vertical normalized position of 1 is the top. Example: ten items of 100 and a
			// viewport of 300 give scrollable 700; the fifth item has offset 400, so the target is
			// 1 - 400/700, about 0.43. Content no taller than the view gives 1.
			float target = scrollable > 0 ? 1 - Mathf.Clamp01(offset / scrollable) : 1;
			if (_scrollCoroutine != null)
				StopCoroutine(_scrollCoroutine);
			// A coroutine cannot start on an inactive object, so in that case the position jumps
			// instead.
			if (animated && gameObject.activeInHierarchy)
				_scrollCoroutine = StartCoroutine(ScrollTo(target));
			else
				Scroll.verticalNormalizedPosition = target;
			return true;
		}

		private IEnumerator ScrollTo(float target)
		{
			float start = Scroll.verticalNormalizedPosition;
			for (float time = 0; time < _scrollDuration; time += Time.deltaTime)
			{
				Scroll.verticalNormalizedPosition = Mathf.Lerp(start, target, time / _scrollDuration);
				yield return null;
			}
			// Sets the exact target, because the last lerp step stops short of it.
			Scroll.verticalNormalizedPosition = target;
			_scrollCoroutine = null;
		}
	}
}

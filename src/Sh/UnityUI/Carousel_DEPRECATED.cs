/*
 * Recycles a small set of item views over a longer data list, so a scroll view holds only the rows
 * that fit plus spares. The constructor registers SwapForward and SwapBackward with the scroller
 * and reads spacing and items per row from the content's layout group. Init stores the data,
 * creates items through the factory until EnoughItemsCreated holds, and rebinds them from the
 * previous first index. Each swap moves one row of items from one end of the linked list to the
 * other through UpdateItem. UpdateItem rebinds the data, sets visibility and reorders siblings so
 * the layout follows the list order. A swap returns the shift size, or null when there is nothing
 * to swap.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	internal class Carousel_DEPRECATED<TData>
	{
		/// <summary>
		/// Live item views in display order. The first node is also the first sibling in the
		/// content.
		/// </summary>
		private readonly LinkedList<ICarouselItem<TData>> _items = new LinkedList<ICarouselItem<TData>>();
		private readonly CarouselScroller_DEPRECATED _scrollerDeprecated;
		private readonly ICarouselFactory<TData> _itemFactory;
		private readonly Action<ICarouselItem<TData>> _environmentInitializer;
		private IList<TData> _data;
		private readonly float _spacing;
		private readonly bool _looped;
		private readonly bool _isHorizontal;
		/// <summary>
		/// Items per row across the scroll direction. It is 1 for a horizontal or vertical layout
		/// group.
		/// </summary>
		private readonly int _itemsInRow;

		public Carousel_DEPRECATED(CarouselScroller_DEPRECATED scrollerDeprecated, ICarouselFactory<TData> itemFactory, Action<ICarouselItem<TData>> environmentInitializer = null)
		{
			_scrollerDeprecated = scrollerDeprecated;
			_itemFactory = itemFactory;
			_environmentInitializer = environmentInitializer;
			_scrollerDeprecated.SetSwapHandlers(SwapForward, SwapBackward);
			_looped = _scrollerDeprecated.Looped;
			_isHorizontal = _scrollerDeprecated is CarouselHorizontalScroller_DEPRECATED;
			_itemsInRow = 1;
			var layoutGroup = _scrollerDeprecated.Content.GetComponent<HorizontalOrVerticalLayoutGroup>();
			if (layoutGroup != null)
			{
				// horizontal or vertical layout group
				_spacing = layoutGroup.spacing;
			}
			else
			{
				// grid layout group
				var grid = _scrollerDeprecated.Content.GetComponent<GridLayoutGroup>();
				switch (grid.constraint)
				{
					case GridLayoutGroup.Constraint.FixedColumnCount:
						_spacing = _isHorizontal ? grid.spacing.x : grid.spacing.y;
						_itemsInRow = grid.constraintCount;
						break;
					case GridLayoutGroup.Constraint.FixedRowCount:
						_spacing = _isHorizontal ? grid.spacing.x : grid.spacing.y;
						_itemsInRow = grid.constraintCount;
						break;
					case GridLayoutGroup.Constraint.Flexible:
						_spacing = _isHorizontal ? grid.spacing.x : grid.spacing.y;
						var rt = grid.GetComponent<RectTransform>();
						var width = rt.rect.width;
						var height = rt.rect.height;
						// Counts the cells that fit across the scroll direction. Adding one
						// spacing allows for n cells with n-1 gaps. For example, height 500,
						// padding 10+10, spacing 10 and cell 110 give (500-20+10)/120 = 4.
						_itemsInRow = _isHorizontal
							? (int)((height - grid.padding.top - grid.padding.bottom + grid.spacing.y)/(grid.cellSize.y + grid.spacing.y))
							: (int)((width - grid.padding.left - grid.padding.right + grid.spacing.x) / (grid.cellSize.x + grid.spacing.x));
						break;
				}
			}
		}

		public LinkedList<ICarouselItem<TData>> GetVisibleCarouselItems()
		{
			return _items;
		}

		public IList<TData> GetDataList()
		{
			return _data;
		}

		public void Remove(TData data)
		{
			foreach (var item in _items)
			{
				// Only the first item whose data matches is destroyed and unlinked. The loop
				// breaks right after the removal.
				if (item.Data.Equals(data))
				{
					UnityEngine.Object.Destroy((MonoBehaviour)(object)item);
					_items.Remove(item);
					break;
				}
			}
		}

		/// <summary>
		/// Initializes the scroller with a new data.
		/// </summary>
		public void Init(IList<TData> data)
		{
			if (data == null)
			{
				throw new ArgumentNullException("data");
			}

			// The first index is read before _data is replaced, because it looks up the current
			// first item in the old list. The new list is then shown from the same position, which
			// SetFirstItemIndex may clamp.
			var firstItemIdx = GetFirstItemIndex();
			_data = data;

			CreateEnoughItems();
			SetFirstItemIndex(firstItemIdx, false);
		}

		private void CreateEnoughItems()
		{
			// Each pass appends one new item. Empty data creates none.
			while (_data.Count > 0 && !EnoughItemsCreated())
			{
				var item = _itemFactory.Create();
				if (_environmentInitializer != null)
				{
					_environmentInitializer(item);
				}
				_items.AddLast(item);
			}
		}

		/// <summary>
		/// Destroy all game objects that have been instantly created.
		/// </summary>
		public void Clear(bool cleatSwapHandlers)
		{
			if (cleatSwapHandlers)
			{
				_scrollerDeprecated.SetSwapHandlers(null, null);
			}

			foreach (var item in _items)
			{
				item.Destroy();
			}

			_items.Clear();
		}

		/// <summary>
		/// Transforms the index to a range [0..count) using mod (%) operator.
		/// </summary>
		private int GetIndex(int idx)
		{
			// The result wraps both ways with a data count of 5: 7 gives 2, -1 gives (5-1)%5 = 4,
			// and -6 also gives 4.
			if (idx == 0)
			{
				return 0;
			}

			var total = _data.Count;
			var res = idx % total;

			if (idx > 0)
			{
				return res;
			}

			return (total + res) % total;
		}

		private float GetSize(Rect rect)
		{
			return _isHorizontal ? rect.width : rect.height;
		}
		
		private bool EnoughItemsCreated()
		{
			if (_data.Count == 0)
			{
				return true;
			}

			if (_items.Count == 0)
			{
				return false;
			}

			if (!_looped && _items.Count >= _data.Count)
			{
				return true;
			}

			var rowsCount = GetMaxRowsCount();
			// This is full rows plus one. For example, 9 items with 3 per row give (9+3)/3 = 4, so
			// creation stops once that count exceeds the maximum row count.
			var itemsRows = (_items.Count + _itemsInRow)/_itemsInRow;
			return (itemsRows > rowsCount);
		}

		private int GetMaxRowsCount()
		{
			if (_items.Count == 0)
			{
				Debug.LogError("GetMaxRowsCount no items");
			}

			var itemSize = GetSize(_items.First.Value.Rect.rect);
			// Rows that fit in the view plus two spare rows, measured from the first item. For
			// example, view 500, spacing 10 and item 110 give floor(490/120) + 2 = 6.
			return Mathf.FloorToInt((GetSize(_scrollerDeprecated.ViewRect.rect) - _spacing)/(itemSize + _spacing)) + 2;
		}

		public void ScrollToBegin()
		{
			SetFirstItemIndex(0, false);
			// (0,1) is the left/top corner of a ScrollRect. StopMovement drops any remaining
			// inertia.
			_scrollerDeprecated.normalizedPosition = new Vector2(0, 1);
			_scrollerDeprecated.StopMovement();
			
		}

		public int GetFirstItemIndex()
		{
			// If the first item's data is not in the list, IndexOf returns -1, and the result is
			// clamped to 0.
			return _items.Count == 0 ? 0 : Math.Max(0, _data.IndexOf(_items.First.Value.Data));
		}

		public void SetFirstItemIndex(int value, bool adjustScroll)
		{
			value = Mathf.Max(0, value);
			if (_items.Count == 0)
			{
				return;
			}

			// Rounds down to the start of a row, so with 3 per row, 7 becomes 6. Each UpdateItem
			// call then moves the head item to the tail with index j, leaving the list ordered
			// from newFirstElementIdx upward.
			var firstElementIndex = value - value % _itemsInRow;
			var newFirstElementIdx = FindFirstElementIndex(firstElementIndex);
			for (int i = 0, j = newFirstElementIdx; i < _items.Count; i++, j++)
			{
				UpdateItem(j, true);
			}

			if (adjustScroll)
			{
				// The number of rows the window was pulled back to fill the end of the data.
				// Scrolling by that many rows keeps the requested row at the top. The forced
				// canvas update lets the rebound rects settle before they are measured.
				var dr = (firstElementIndex - newFirstElementIdx)/_itemsInRow;
				Canvas.ForceUpdateCanvases();
				ScrollToRow(dr);
			}
		}

		private int FindFirstElementIndex(int desiredFirstElementIndex)
		{
			// Moves the start back a row at a time until the items end within the last, possibly
			// partial, row. For example, with 10 data entries, 6 items and 1 per row, 8 becomes 4.
			// A step below 0 is undone.
			while (desiredFirstElementIndex + _items.Count > _data.Count + _itemsInRow - 1)
			{
				desiredFirstElementIndex -= _itemsInRow;
				if (desiredFirstElementIndex < 0)
				{
					desiredFirstElementIndex += _itemsInRow;
					break;
				}
			}

			return desiredFirstElementIndex;
		}

		private void ScrollToRow(int row)
		{
			if (_items.Count == 0)
			{
				return;
			}
			var itemSize = GetSize(_items.First.Value.Rect.rect);
			var rowsCount = GetMaxRowsCount();
			// The content size is estimated from the maximum row count, not from the data length.
			var totalContentSize = (rowsCount * itemSize) + _spacing * (rowsCount - 1);
			float newNormalizedPosition;
			if (totalContentSize <= GetSize(_scrollerDeprecated.ViewRect.rect))
			{
				// the scroll rect does fit to the view rect
				newNormalizedPosition = 1;
			}
			else
			{
				// The row's pixel offset is divided by the scrollable range. For example, row 2
				// with item 110 and spacing 10 gives 240 px. Vertical values are inverted because
				// 1 is the top.
				var newNormalizedPositionScrollPixels = row * (itemSize + _spacing);
				newNormalizedPosition = newNormalizedPositionScrollPixels / (totalContentSize - GetSize(_scrollerDeprecated.ViewRect.rect));
				if (!_isHorizontal)
				{
					newNormalizedPosition = 1 - newNormalizedPosition;
				}
				newNormalizedPosition = Mathf.Clamp(newNormalizedPosition, 0f, 1f);
			}

			if (_isHorizontal)
			{
				_scrollerDeprecated.horizontalNormalizedPosition = newNormalizedPosition;
			}
			else
			{
				_scrollerDeprecated.verticalNormalizedPosition = newNormalizedPosition;
			}
		}

		#region Scroller Swap Handlers

		private Vector2? SwapForward()
		{
			// Without looping, nothing is swapped when the last item already shows the final entry
			// or is hidden. Otherwise, head items are moved to the tail with the indexes after
			// lastIdx.
			var lastIdx = _data.IndexOf(_items.Last.Value.Data);
			if (!_looped)
			{
				var swappedItems = (lastIdx < _data.Count - 1);
				if (!swappedItems || !_items.Last.Value.Rect.gameObject.activeSelf)
				{
					return null;
				}
			}

			for (var i = 0; i < _itemsInRow; i++)
			{
				UpdateItem(lastIdx + i + 1, true);
			}

			return _items.First.Value.Rect.rect.size + Vector2.one*_spacing;
		}

		private Vector2? SwapBackward()
		{
			// Without looping, nothing is swapped at the start of the data. Otherwise, tail items
			// are moved to the head with decreasing indexes below firstIdx.
			var firstIdx = _data.IndexOf(_items.First.Value.Data);
			if (!_looped && firstIdx <= 0)
			{
				return null;
			}

			for (var i = 0; i < _itemsInRow; i++)
			{
				UpdateItem(firstIdx - i - 1, false);
			}

			return _items.First.Value.Rect.rect.size + Vector2.one*_spacing;
		}

		#endregion
		private void UpdateItem(int index, bool first)
		{
			// Without looping, out-of-range indexes hide the recycled item. With looping, GetIndex
			// wraps them. Empty data always hides the item.
			var special = _data.Count == 0 || (!_looped && (index >= _data.Count || index < 0));

			// Takes the head or the tail node, rebinds it, and reinserts it at the opposite end.
			// The sibling index is set to match, so the layout group places it there.
			var node = first ? _items.First : _items.Last;
			var carouselItem = node.Value;
			if (first)
			{
				_items.RemoveFirst();
			}
			else
			{
				_items.RemoveLast();
			}

			carouselItem.Clear();
			
			if(special)
			{
				carouselItem.Rect.gameObject.SetActive(false);
			}
			else
			{
				var data = _data[GetIndex(index)];
				carouselItem.Init(data);
				carouselItem.Rect.gameObject.SetActive(true);
			}

			if (first)
			{
				carouselItem.Rect.SetAsLastSibling();
				_items.AddLast(carouselItem);
			}
			else
			{
				carouselItem.Rect.SetAsFirstSibling();
				_items.AddFirst(carouselItem);
			}
		}
	}
}

/*
 * Arranges the RectTransform children of this object into _rowCount rows of items with different
 * widths. Each row is centred horizontally, and the block of rows is centred vertically on the
 * parent's origin. AlignChildren measures all children, uses the tallest one as the row pitch, and
 * places the children in sibling order. It starts a new row once the width placed so far reaches
 * the width GetWidthPerRow measured from the items still waiting. _rowCount is used as a divisor,
 * so it must be positive.
 */
namespace Sh.UI.Helpers
{
	using System;
	using System.Collections.Generic;

	using UnityEngine;
	using UnityEngine.UI;

	public class DifferentSizeContenAligner : MonoBehaviour
	{
		[SerializeField]
		private int _rowCount;
		[SerializeField]
		private Vector2 _spacing;

		public void AlignChildren()
		{
			RectTransform rectTransform = this.gameObject.GetComponent<RectTransform>();
			int childCount = rectTransform.childCount;
			if (childCount < 2)
			{
				return;
			}

			IList<RectTransform> list = new List<RectTransform>();
			float maxHeight = 0;
			for (int i = 0; i < childCount; i++)
			{
				var child = rectTransform.GetChild(i) as RectTransform;
				// The layout is rebuilt before measuring, so sizeDelta reflects the child's
				// current content.
				LayoutRebuilder.ForceRebuildLayoutImmediate(child);
				if (child.sizeDelta.y > maxHeight)
				{
					maxHeight = child.sizeDelta.y;
				}
				list.Add(child);
			}

			// Height of all rows with the gaps between them. Example: maxHeight 100, _rowCount 2,
			// spacing.y 10 gives 210, so the first row's centre is at 55 and the next at -55.
			float rowHeight = maxHeight * _rowCount + (_rowCount - 1) * _spacing.y;

			float sizeRow = 0f;
			float posX = 0f;
			bool rowStart = true;
			float posY = rowHeight / 2 - maxHeight / 2;
			float width = GetWidthPerRow(childCount, list);
			while (list.Count > 0)
			{
				RectTransform item = list[0];
				list.RemoveAt(0);

				// A row begins at minus half the row's width, spacing included, to centre it.
				if (rowStart)
				{
					// Items per row is childCount / _rowCount plus the remainder, capped by the
					// items still left. Example: 5 children in 2 rows allows 3 per row, so the
					// first row gets 3 and the last gets min(3, 2) = 2.
					int rowItems = Math.Min((childCount / _rowCount) + childCount % _rowCount, list.Count + 1);
					posX = -(width + (rowItems - 1) * _spacing.x) / 2;
					rowStart = false;
				}

				posX += item.sizeDelta.x / 2;
				item.anchoredPosition = new Vector2(posX, posY);
				sizeRow += item.sizeDelta.x;
				posX += item.sizeDelta.x / 2 + _spacing.x;

				// Row is full once its width plus one spacing reaches or exceeds the target; the next
				// row's width is measured from the remaining items.
				if (sizeRow + _spacing.x >= width)
				{
					posY -= maxHeight + _spacing.y;
					posX = 0;
					rowStart = true;
					sizeRow = 0;
					width = GetWidthPerRow(childCount, list);
				}
			}
		}

		private float GetWidthPerRow(int numChildren, IList<RectTransform> list)
		{
			// Uses the same per-row count as AlignChildren and sums the widths of that many items
			// from the front of the remaining list, with no spacing added.
			int columnsCount = (numChildren / _rowCount) + numChildren % _rowCount;
			float width = 0;

			for (int column = 0; column < columnsCount && column < list.Count; column++)
			{
				width += list[column].sizeDelta.x;
			}

			return width;
		}
	}
}

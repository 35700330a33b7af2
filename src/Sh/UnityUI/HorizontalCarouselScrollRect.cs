namespace Sh.UnityUI
{
	using UnityEngine;
	using UnityEngine.UI;

	[DisallowMultipleComponent]
	public class HorizontalCarouselScrollRect : CarouselScrollRect
	{
		#region Protected Methods

		protected override void Awake()
		{
			base.Awake();
			if (content != null)
			{
				// The grid stays null without a GridLayoutGroup, and GetSize then uses preferred
				// width.
				_grid = content.GetComponent<GridLayoutGroup>();
			}
			// True also resets anchored x to zero.
			UpdateContentRectTransform(true);
		}

		protected override bool IsHorizontal()
		{
			return true;
		}

		protected override float GetSize( RectTransform item )
		{
			// Spacing is counted into each item's size, e.g. spacing 10 with cell width 100 gives
			// 110.
			var size = GetSpacing();
			if (_grid != null)
			{
				size += _grid.cellSize.x;
			}
			else
			{
				size += LayoutUtility.GetPreferredWidth(item);
			}
			return size;
		}

		protected override float GetDimension( Vector2 vector )
		{
			return vector.x;
		}

		protected override Vector2 GetVector( float value )
		{
			// Negated because content moves opposite to the scroll direction, e.g. 40 gives (-40,
			// 0).
			return new Vector2(-value, 0);
		}


		protected override bool IsNewItemAtStartNeeded( Bounds viewBounds, Bounds contentBounds, bool includeSpacing )
		{
			// End check as the visible content is moving the opposite way.
			var value = contentBounds.min.x + padding.left - viewBounds.min.x;
			return value >= (includeSpacing ? GetSpacing() : 0);
		}

		protected override bool IsDeleteItemAtStartNeeded( Bounds viewBounds, Bounds contentBounds )
		{
			var size = GetSizeStart();
			// End check as the visible content is moving the opposite way.
			var value = viewBounds.min.x - contentBounds.min.x;
			// Deletion waits until the hidden width exceeds the item size times the multiplier,
			// not just the item size.
			return value > size * DeleteItemThresholdMultiplier;
		}

		protected override bool IsNewItemAtEndNeeded( Bounds viewBounds, Bounds contentBounds, bool includeSpacing )
		{
			// When the visible count is not a multiple of the constraint count, the last column is
			// only partly filled, so the gap is measured from that column's start rather than from
			// the right padding.
			if (GetVisibleTransformsCount() % GetConstraintCount() != 0 )
			{
				var value = viewBounds.max.x - (contentBounds.max.x - GetSizeEnd());
				return value >= (includeSpacing ? GetSpacing() : 0);
			}
			else
			{
				var value = viewBounds.max.x - (contentBounds.max.x - padding.right);
				return value >= (includeSpacing ? GetSpacing() : 0);
			}
		}

		protected override bool IsDeleteItemAtEndNeeded( Bounds viewBounds, Bounds contentBounds )
		{
			var size = GetSizeEnd();
			var value = contentBounds.max.x - viewBounds.max.x;
			return value > size * DeleteItemThresholdMultiplier;
		}

		protected override Vector2 GetStartVisibleTransformOffset( Bounds viewBounds, Bounds contentBounds )
		{
			return GetVector(contentBounds.min.x - viewBounds.min.x);
		}

		protected override Vector2 GetEndVisibleTransformOffset( Bounds viewBounds, Bounds contentBounds )
		{
			return GetVector(contentBounds.max.x - viewBounds.max.x);
		}

		protected override void UpdateContentRectTransform( bool fromInit )
		{
			if (content == null)
			{
				return;
			}

			var pivot = content.pivot;
			// For Layout groups that should stay fixed to the left or right.
			pivot.x = IsReverse() ? 1 : 0;
			content.pivot = pivot;

			if (fromInit)
			{
				var anchoredPosition = content.anchoredPosition;
				// Helps with the Layout Group Child Alignment when not set to -none-
				anchoredPosition.x = 0;
				content.anchoredPosition = anchoredPosition;
			}

			var anchorMin = content.anchorMin;
			anchorMin.x = IsReverse() ? 1 : 0;
			// For Layout groups that should stay fixed to the left or right.
			content.anchorMin = anchorMin;

			var anchorMax = content.anchorMax;
			anchorMax.x = IsReverse() ? 1 : 0;
			// For Layout groups that should stay fixed to the left or right.
			content.anchorMax = anchorMax;
		}
		#endregion Protected Methods

		#region Private Fields

		private GridLayoutGroup _grid;

		#endregion Private Fields
	}
}

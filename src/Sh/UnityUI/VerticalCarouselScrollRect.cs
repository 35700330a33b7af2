/*
 * Specializes CarouselScrollRect for vertical scrolling, with y as the scroll axis. Item size is
 * spacing plus the grid cell height or the item's preferred height. Content bounds are compared
 * with the view bounds to decide when to add or remove items at the top and bottom. In reverse
 * mode the content is pivoted and anchored at the bottom instead of the top.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    [DisallowMultipleComponent]
    public class VerticalCarouselScrollRect : CarouselScrollRect
    {
        private GridLayoutGroup _grid;

        protected override void Awake()
        {
            base.Awake();
            if (content != null)
            {
                _grid = content.GetComponent<GridLayoutGroup>();
            }

            // Runs after the grid lookup with fromInit set, so the content starts at y 0 with its
            // pivot and anchors in place.
            UpdateContentRectTransform(true);
        }

        protected override bool IsVertical()
        {
            return true;
        }

        protected override float GetSize(RectTransform item)
        {
            // E.g. spacing 10 and a cell height of 150 give 160.
            float size = GetSpacing();
            if (_grid != null)
            {
                size += _grid.cellSize.y;
            }
            else
            {
                size += LayoutUtility.GetPreferredHeight(item);
            }
            return size;
        }

        protected override float GetDimension(Vector2 vector)
        {
            return vector.y;
        }

        protected override Vector2 GetVector(float value)
        {
            return new Vector2(0, value);
        }

        protected override bool IsNewItemAtStartNeeded(Bounds viewBounds, Bounds contentBounds, bool includeSpacing)
        {
            // An item is added at the start once the gap between the view top and the content top,
            // less top padding, reaches the spacing (or zero).
            return viewBounds.max.y - (contentBounds.max.y - padding.top) >= (includeSpacing ? GetSpacing() : 0);
        }

        protected override bool IsDeleteItemAtStartNeeded(Bounds viewBounds, Bounds contentBounds)
        {
            // Removal waits until the content overhangs the view by more than the start item's
            // size times DeleteItemThresholdMultiplier.
            return contentBounds.max.y - viewBounds.max.y > GetSizeStart() * DeleteItemThresholdMultiplier;
        }

        protected override bool IsNewItemAtEndNeeded(Bounds viewBounds, Bounds contentBounds, bool includeSpacing)
        {
            // E.g. 7 visible items with 3 per row leaves 7 % 3 = 1, a partly filled last row, so
            // the test uses x coordinates and the end item's size instead of the bottom edge.
            if (GetVisibleTransformsCount() % GetConstraintCount() != 0)
            {
                return contentBounds.min.x + GetSizeEnd() - viewBounds.min.x >= (includeSpacing ? GetSpacing() : 0);
            }

            return contentBounds.min.y + padding.bottom - viewBounds.min.y >= (includeSpacing ? GetSpacing() : 0);
        }

        protected override bool IsDeleteItemAtEndNeeded(Bounds viewBounds, Bounds contentBounds)
        {
            return viewBounds.min.y - contentBounds.min.y > GetSizeEnd() * DeleteItemThresholdMultiplier;
        }

        protected override Vector2 GetStartVisibleTransformOffset(Bounds viewBounds, Bounds contentBounds)
        {
            return GetVector(viewBounds.min.y - contentBounds.min.y);
        }

        protected override Vector2 GetEndVisibleTransformOffset(Bounds viewBounds, Bounds contentBounds)
        {
            return GetVector(viewBounds.max.y - contentBounds.max.y);
        }

        protected override void UpdateContentRectTransform(bool fromInit)
        {
            if (content == null)
            {
                return;
            }
            var pivot = content.pivot;
            // A y of 1 ties the content to the top and 0, in reverse mode, ties it to the bottom,
            // so items grow away from that edge.
            pivot.y = IsReverse() ? 0 : 1;
            content.pivot = pivot;

            if (fromInit)
            {
                var anchoredPosition = content.anchoredPosition;
                anchoredPosition.y = 0;
                content.anchoredPosition = anchoredPosition;
            }

            var anchorMin = content.anchorMin;
            anchorMin.y = IsReverse() ? 0 : 1;
            content.anchorMin = anchorMin;
            var anchorMax = content.anchorMax;
            anchorMax.y = IsReverse() ? 0 : 1;
            content.anchorMax = anchorMax;
        }
    }
}

/*
 * Orders drag items so that the best drop target for a dragged item sorts first, using world rects
 * built from each item's bottom-left and top-right corners. Items whose rect holds the dragged
 * item's center sort ahead of the rest, ties among them go to the nearer center, and the dragged
 * item itself sorts last.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Sh.UnityUI
{
    public class DragItemBaseContainsCenterComparer : IComparer<DragItemBase>
    {
        private readonly DragItemBase _draggedItem;
        private readonly Vector2 _draggedItemCenter;

        public DragItemBaseContainsCenterComparer(DragItemBase draggedItem)
        {
            _draggedItem = draggedItem;
            var corners = new Vector3[4];
            // The center is captured once here, so moving the dragged item after construction does
            // not change the ordering.
            draggedItem.RectTransform.GetWorldCorners(corners);
            var rect = new Rect(corners[0], corners[2] - corners[0]);
            _draggedItemCenter = rect.center;
        }

        public int Compare(DragItemBase x, DragItemBase y)
        {
            if (x == y)
            {
                return 0;
            }
            var corners = new Vector3[4];
            x.RectTransform.GetWorldCorners(corners);
            var rectX = new Rect(corners[0], corners[2] - corners[0]);

            y.RectTransform.GetWorldCorners(corners);
            var rectY = new Rect(corners[0], corners[2] - corners[0]);

            // Checked after the equality test, so the dragged item sorts after every other item
            // but still compares equal to itself.
            if (x == _draggedItem)
            {
                return 1;
            }
            if (y == _draggedItem)
            {
                return -1;
            }

            var xContainsCenter = rectX.Contains(_draggedItemCenter);
            var yContainsCenter = rectY.Contains(_draggedItemCenter);
            if (xContainsCenter && yContainsCenter)
            {
                var differenceX = (_draggedItemCenter - rectX.center).magnitude;
                var differenceY = (_draggedItemCenter - rectY.center).magnitude;
                if (differenceX < differenceY)
                {
                    return -1;
                }
                if (differenceY < differenceX)
                {
                    return 1;
                }
                return 0;
            }
            if (xContainsCenter)
            {
                return -1;
            }
            if (yContainsCenter)
            {
                return 1;
            }
            // Items that both miss the center compare equal, so their relative order is left to
            // the sort.
            return 0;
        }
    }
}

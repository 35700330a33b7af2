/*
 * Orders drag items by overlap with the dragged item's world rect, which is taken once at
 * construction. Overlapping items sort first and are ranked by the distance between their center
 * and the dragged item's center. The dragged item sorts last.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Sh.UnityUI
{
    public class DragItemBaseOverlapComparer : IComparer<DragItemBase>
    {
        private Rect _draggedItemRect;
        private DragItemBase _draggedItem;

        public DragItemBaseOverlapComparer(DragItemBase draggedItem)
        {
            _draggedItem = draggedItem;
            var corners = new Vector3[4];
            _draggedItem.RectTransform.GetWorldCorners(corners);
            _draggedItemRect = new Rect(corners[0], corners[2] - corners[0]);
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

            // The dragged item is never its own target, so it is pushed past all the others.
            if (x == _draggedItem)
            {
                return 1;
            }
            if (y == _draggedItem)
            {
                return -1;
            }

            var xOverlaps = rectX.Overlaps(_draggedItemRect);
            var yOverlaps = rectY.Overlaps(_draggedItemRect);
            if (xOverlaps && !yOverlaps)
            {
                return -1;
            }
            if (!xOverlaps && yOverlaps)
            {
                return 1;
            }
            if (xOverlaps && yOverlaps)
            {
                // Example: with the dragged center at (0,0), an item centered at (3,4) is 5 away
                // and sorts before one centered at (6,8), which is 10 away.
                var differenceX = (_draggedItemRect.center - rectX.center).magnitude;
                var differenceY = (_draggedItemRect.center - rectY.center).magnitude;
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
            // Items that both miss the dragged rect compare equal, so their relative order is left
            // to the sort.
            return 0;
        }
    }
}

/*
 * Narrows the base drag-and-drop success test. After the base check passes, an item whose parent
 * sits inside a ScrollRect counts as dropped only when its left or right edge lies horizontally
 * within the scroll viewport. Items outside any ScrollRect keep the base result.
 */
namespace Sh.UnityUI
{
	using UnityEngine;
	using UnityEngine.UI;

	public class CrusadeManagementSlotBase : DragItemBase
	{
        protected override bool IsItemDragDoneSuccess(DragItemBase item)
        {
            if (base.IsItemDragDoneSuccess(item))
            {
                ScrollRect scrollRect = null;
                if (item.transform.parent != null)
                {
                    scrollRect = item.transform.parent.GetComponentInParent<ScrollRect>();
                }

                if (scrollRect != null)
                {
                    Vector3[] points = new Vector3[4];


                    scrollRect.viewport.GetWorldCorners(points);
                    // GetWorldCorners fills bottom-left, top-left, top-right and bottom-right in
                    // that order, so corners 0 and 2 give the rectangle's origin and size.
                    Rect scrollZone = new Rect(points[0], points[2] - points[0]);

                    item.RectTransform.GetWorldCorners(points);
                    Rect itemZone = new Rect(points[0], points[2] - points[0]);

                    // Only x is compared. For example, with a viewport spanning 0..100, an item
                    // spanning 90..130 passes because its left edge 90 is inside.
                    return scrollZone.xMax >= itemZone.xMin && itemZone.xMin >= scrollZone.xMin ||
                           scrollZone.xMax >= itemZone.xMax && itemZone.xMax >= scrollZone.xMin;
                }
                
                return true;
            }

            return false;
        }
    }
}

/*
 * Keeps one scene-wide container that dragged items are reparented into while they move.
 * AddDragItem and RemoveDragItem move an item in and out of it and track the current dragged item.
 * GetTargetItems returns the other children whose world rects overlap the dragged one, and
 * ReleaseAllItems calls ReleaseDrag on every child. Instance is set in Awake, and only
 * ReleaseAllItems checks it for null, so the other helpers need Awake to have run first.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Sh.UnityUI
{
    public class DragItemCore : MonoBehaviour
    {
        private static DragItemCore Instance { get; set; }
        private static DragItemBase _currentItem;

        private void Awake()
        {
            Instance = this;
        }
        
        public static void AddDragItem(DragItemBase item)
        {
            _currentItem = item;
            item.transform.SetParent(Instance.transform);
        }

        public static void RemoveDragItem(DragItemBase item)
        {
            _currentItem = null;
            // Passing null with worldPositionStays true moves the item to the scene root while
            // keeping its world position on screen.
            item.transform.SetParent(null, true);
        }

        public static List<DragItemBase> GetTargetItems(DragItemBase draggedItem)
        {
            var corners = new Vector3[4];
            draggedItem.RectTransform.GetWorldCorners(corners);
            var draggedRect = new Rect(corners[0], corners[2] - corners[0]);
            var list = new List<DragItemBase>();
            var dragItemBases = Instance.GetComponentsInChildren<DragItemBase>();
            foreach (var dragItemBase in dragItemBases)
            {
                if (dragItemBase == draggedItem)
                {
                    continue;
                }
                corners = new Vector3[4];
                dragItemBase.RectTransform.GetWorldCorners(corners);
                var itemRect = new Rect(corners[0], corners[2] - corners[0]);
                // The true argument lets rects with a negative width or height still count as
                // overlapping.
                if (itemRect.Overlaps(draggedRect, true))
                {
                    list.Add(dragItemBase);
                }
            }

            return list;
        }

        public static void ReleaseAllItems()
        {
            if (Instance == null)
            {
                return;
            }
            var dragItemBases = Instance.GetComponentsInChildren<DragItemBase>();
            foreach (var dragItemBase in dragItemBases)
            {
                dragItemBase.ReleaseDrag();
            }
        }

        public static DragItemBase CurrentDraggedItem
        {
            get { return _currentItem; }
        }
    }
}

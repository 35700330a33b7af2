/*
 * Base for the visuals of one item kind in a GemDragItem. Init stores the data, drag begin and end
 * are forwarded to it, and clicks go to the data's OnClick. Subclasses report their type and
 * whether they can be dragged.
 */
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Gemstones
{
    public abstract class GemDragItemView : MonoBehaviour
    {
        internal abstract GemDragItem.GemDragItemType Type();
        internal abstract bool                        IsDraggable();

        /// <summary>
        /// Full opacity, and 20% opacity for items their data marks as transparent, as GemDustView
        /// uses them.
        /// </summary>
        protected const float ActiveStateAlpha   = 1.0f;
        protected const float InactiveStateAlpha = 0.2f;

        public GemDragItemData Data { get; protected set; }

        internal virtual void Init(GemDragItemData data)
        {
            Data = data;
        }

        internal virtual void OnBeginDrag(GemDragItem dragItem)
        {
            if (Data != null)
            {
                Data.BeginDrag();
            }
        }

        internal void OnEndDrag()
        {
            if (Data != null)
            {
                Data.EndDrag();
            }
        }

        /// <summary>
        /// Data must have been set by Init. GemDragItem calls this only while a view is current.
        /// </summary>
        internal void OnClick()
        {
            Data.OnClick(this);
        }
    }
}

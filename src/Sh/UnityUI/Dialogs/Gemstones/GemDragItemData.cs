/*
 * Base data for items in a gem drag slot: a count, click handling, and begin and end drag hooks.
 * The generic subclass turns use, remove, begin drag and end drag into events. Each event is typed
 * as the concrete data class, so listeners receive the item without casting.
 */
using System;

namespace Sh.UnityUI.Dialogs.Gemstones
{
    public abstract class GemDragItemData
    {
        internal abstract int  Count();
        internal abstract void OnClick(GemDragItemView dragItem);

        public abstract void BeginDrag();
        public abstract void EndDrag();
    }

    /// <summary>
    /// TDataType is meant to be the deriving class itself. With any other type, the `this as
    /// TDataType` casts below pass null to listeners.
    /// </summary>
    public abstract class GemDragItemDataWithEvents<TDataType> : GemDragItemData where TDataType : GemDragItemData
    {
        public event Action<TDataType> OnSelect;
        public event Action<TDataType> OnRemove;
        public event Action<TDataType> OnBeginDrag;
        public event Action<TDataType> OnEndDrag;

        internal void OnUseClick()
        {
            if (OnSelect != null)
            {
                OnSelect(this as TDataType);
            }
        }

        internal void OnRemoveClick()
        {
            if (OnRemove != null)
            {
                OnRemove(this as TDataType);
            }
        }

        public override void BeginDrag()
        {
            if (OnBeginDrag != null)
            {
                OnBeginDrag(this as TDataType);
            }
        }

        public override void EndDrag()
        {
            if (OnEndDrag != null)
            {
                OnEndDrag(this as TDataType);
            }
        }
    }
}

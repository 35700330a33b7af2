/*
 * Bundles four optional handlers, for a slot's click, drag start, drag end and failed drop, each
 * receiving the slot that raised the event. Any handler may be null, and its Handle method then
 * does nothing. Callers can therefore build partial sets, such as one with only drag-end and
 * drop-failed handlers.
 */
namespace Sh.UnityUI
{
    using System;

	public class CrusadeManagementSlotCallbacks<T>
    {
        private readonly Action<T> _clickCallback;
        private readonly Action<T> _dragStartCallback;
        private readonly Action<T> _dragEndCallback;
        private readonly Action<T> _dropFailedCallback;

        public CrusadeManagementSlotCallbacks(Action<T> clickCallback, Action<T> dragStartCallback, Action<T> dragEndCallback, Action<T> dropFailedCallback)
        {
            _clickCallback = clickCallback;
            _dragStartCallback = dragStartCallback;
            _dragEndCallback = dragEndCallback;
            _dropFailedCallback = dropFailedCallback;
        }

        public void HandleClick(T source)
        {
            _clickCallback?.Invoke(source);
        }

        public void HandleDragStart(T source)
        {
            _dragStartCallback?.Invoke(source);
        }

        public void HandleDragEnd(T source)
        {
            _dragEndCallback?.Invoke(source);
        }

        public void HandleDropFailed(T source)
        {
            _dropFailedCallback?.Invoke(source);
        }
    }
}

/*
 * Acts as a drag handle that slides the inventory panel of the parent UnitInfoDialog horizontally.
 * When the drag ends, it decides whether to show the inventory, hide it or restore its previous
 * state. The handle drags itself instead of a copy. Each pointer and end-of-drag handler does
 * nothing when the tutorial filter does not allow this UI object.
 */
using Sh.Settings;
using Sh.Storage;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Tutorial;
using Sh.Units;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Sh.UnityUI
{
    public class DraggableStorage : DragItemBase
    {
        /// <summary>
        /// The dialog is found once in Awake from the parents. CorrectPosition and OnEndDrag depend
        /// on it.
        /// </summary>
        private UnitInfoDialog _dialog;

        private Vector2 _worldPositionStartTouch;

        protected override void Awake()
        {
            base.Awake();
            _dialog = base.gameObject.GetComponentInParent<UnitInfoDialog>();
        }

        public override void OnPointerDown(PointerEventData eventData)
        {
            if (TutorialViewInputFilter.IsUiAllowed(base.gameObject))
            {
                _pressedTime = Time.time;
            }
        }

        public override void OnPointerUp(PointerEventData eventData)
        {
            if (TutorialViewInputFilter.IsUiAllowed(base.gameObject))
            {
                // A pressed time of -1 marks that no press is in progress.
                _pressedTime = -1f;
            }
        }

        /// <summary>
        /// Only one drag is set up at a time. The offset is the touch point in local space. On a
        /// restricted axis, that component is replaced by the anchored position. The start point is
        /// kept for the swipe check in OnEndDrag.
        /// </summary>
        protected override void CreateDraggedItem(Vector2 position)
        {
            if (_draggedItem != null)
            {
                return;
            }
            _draggedItem = GetDraggedObject();
            _draggedItem.transform.position = base.transform.position;
            _draggedItem.transform.rotation = base.transform.rotation;
            _draggedItem.transform.localScale = base.transform.localScale;
            _dragBeginOffset = base.transform.InverseTransformPoint(position);
            if (_restriction == Restriction.Horizontal)
            {
                _dragBeginOffset.y = RectTransform.anchoredPosition.y;
            }
            if (_restriction == Restriction.Vertical)
            {
                _dragBeginOffset.x = RectTransform.anchoredPosition.x;
            }
            _worldPositionStartTouch = position;
        }

        protected override DragItemBase GetDraggedObject()
        {
            return this;
        }

        /// <summary>
        /// Does nothing: the outcome of a drag is decided in OnEndDrag.
        /// </summary>
        protected override void DragDone(bool dragSuccess)
        {
        }

        public override void CorrectPosition(Vector2 position)
        {
            Vector3 vector = position;
            if (_restriction == Restriction.Horizontal)
            {
                vector.y = RectTransform.position.y;
            }
            if (_restriction == Restriction.Vertical)
            {
                vector.x = RectTransform.position.x;
            }
            // The pointer is converted into the dialog's space and shifted left by the grab
            // offset, so the handle keeps its grip point. x is then clamped to the range -13 to
            // 827.
            vector = _dialog.transform.InverseTransformPoint(vector) - Vector3.right * _dragBeginOffset.x;
            vector.x = Mathf.Clamp(vector.x, -13f, 827f);
            RectTransform.anchoredPosition = vector;
        }

        public override void OnEndDrag(PointerEventData eventData)
        {
            if (TutorialViewInputFilter.IsUiAllowed(base.gameObject))
            {
                Vector2 position = eventData.position;
                // A swipe must move more than 40 units. For example, a start x of 100 and an end x
                // of 150 give 50 and show the inventory, while an end x of 120 restores the
                // previous state.
                float swipeThreshold = 40f;
                if (position.x - _worldPositionStartTouch.x > swipeThreshold)
                {
                    _dialog.ShowInventory();
                }
                else if (_worldPositionStartTouch.x - position.x > swipeThreshold)
                {
                    _dialog.HideInventory();
                }
                else
                {
                    _dialog.RestoreInventoryShown();
                }
                // Clearing the dragged item lets CreateDraggedItem set up the next drag.
                _draggedItem = null;
            }
        }
    }
}

/*
 * Lets a UI element be pressed, held and then dragged, either as a spawned copy or as itself, and
 * dropped onto other items that accept it through a drop callback. A press records its time and
 * position in OnPointerDown. Once the hold threshold passes, Update or OnBeginDrag calls
 * CreateDraggedItem, which gets the moving object from GetDraggedObject, registers it with
 * DragItemCore, scales and fades it, and turns off its raycasts. OnDrag moves it with
 * CorrectPosition, and OnEndDrag asks DragItemCore for targets and hands the source item to the
 * best accepting one; DragDone then destroys the copy or puts this object back. Drag events that
 * arrive before the hold threshold go to the nearest parent handler instead, so an enclosing
 * scroll view can still scroll.
 */
using Sh.UnityUI.Tutorial;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class DragItemBase : MonoBehaviour,
        IDragHandler, IBeginDragHandler, IEndDragHandler, IPointerDownHandler, IPointerUpHandler
    {
        /// <summary>
        /// Axis lock that CorrectPosition applies to the moving item.
        /// </summary>
        [SerializeField]
        protected Restriction _restriction;
        /// <summary>
        /// When true, a drag moves an Instantiate copy, and DragDone destroys that copy however the
        /// drag ends; when false, this object moves itself and is put back at its start parent and
        /// position if the drop fails.
        /// </summary>
        [SerializeField]
        protected bool _copyOnDrag = true;

        [SerializeField]
        protected bool _scaleOnDrag = true;

        [SerializeField]
        protected bool _draggable = true;

        /// <summary>
        /// Seconds the pointer must be held before a drag may start, compared with Time.time -
        /// _pressedTime; pressed at 3.0 with 1 means the drag can begin at 4.0.
        /// </summary>
        [SerializeField]
        private float _dragTimeTrashold = 1f;


        /// <summary>
        /// -1 means not pressed; a value above zero is the Time.time of the press.
        /// </summary>
        protected float       _pressedTime   = -1f;
        protected Vector2     _pressMousePos = Vector2.zero;
        /// <summary>
        /// Set only by OnBeginDrag; a drag that Update starts from the hold timer creates the
        /// moving item but leaves this false.
        /// </summary>
        protected bool        _dragging;
        /// <summary>
        /// Pointer position minus the item position at grab time, kept on the moving item so it
        /// does not jump to sit centered under the pointer.
        /// </summary>
        protected Vector2     _dragBeginOffset = Vector2.zero;
        protected Vector2     _dragBeginPos    = Vector2.zero;
        protected Transform   _dragBeginParent;
        /// <summary>
        /// The copy or this object while a drag item exists, otherwise null.
        /// </summary>
        protected DragItemBase _draggedItem;
        private Vector3 _dragBeginScale = Vector3.one;
        private CanvasGroup _dragCanvasGroup;
        private readonly List<Graphic> _dragDisabledGraphics = new List<Graphic>();

        /// <summary>
        /// Set on the moving item to the item it came from; OnEndDrag passes it to the target, and
        /// OtherItemAlreadyDragging uses it to recognise its own copy.
        /// </summary>
        public DragItemBase   _original;

        private RectTransform _rectTransform;

        /// <summary>
        /// Called by OnSetItem as (dropped item, this target); an item without one is not counted
        /// as a valid drop target.
        /// </summary>
        private Func<DragItemBase, DragItemBase, bool> DropItemFunc;

        public RectTransform RectTransform => _rectTransform ?? (_rectTransform = transform as RectTransform);

        private CarouselScrollRect _ownerCarousel;

        private CarouselScrollRect OwnerCarousel => _ownerCarousel ?? (_ownerCarousel = GetComponentInParent<CarouselScrollRect>());

        protected float _scaleValue = 1.2f;

        protected virtual void Awake()
        {
        }

        protected bool IsPressed()
        {
            return _pressedTime > 0f;
        }

        protected bool IsDragStarted()
        {
            return _dragging || IsPressed() && TimeToStartDrag();
        }

        protected virtual void Update()
        {
            if (!_draggable)
                return;

			// The hold timer alone can start a drag here, even if the pointer never moves and no
			// OnBeginDrag arrives.
			if (!_dragging && _draggedItem == null)
            {
                if (IsPressed())
                {
                    // A second finger, or another item already in a drag, cancels this press.
                    if (IsMultitouchInputStarted() || OtherItemAlreadyDragging())
                    {
                        DragDone(false);
                        return;
                    }

                    if (TimeToStartDrag())
                    {
                        // Stored so that a drag without copying can return the item to this
                        // position.
                        _dragBeginPos = transform.position;
                        CreateDraggedItem(_pressMousePos);
                    }
                }
            }
            else if (IsMultitouchInputStarted())
            {
                DragDone(false);
            }
        }

        private bool IsMultitouchInputStarted()
        {
            // Only the Began phase of the second touch is checked, so this fires in the frame the
            // second finger lands.
            return   Input.touchCount > 1
                  && Input.GetTouch(1).phase == TouchPhase.Began;
        }
        public virtual void OnPointerDown(PointerEventData eventData)
        {
            if (!TutorialViewInputFilter.IsUiAllowed(gameObject))
                return;

            _pressedTime = Time.time;
            _pressMousePos = eventData.position;
            // Stops a scrolling carousel so the pressed item stays under the finger.
            if(OwnerCarousel!=null && OwnerCarousel.IsScrollingNow())
            {
                OwnerCarousel.StopScrolling();
            }
        }

        public virtual void OnPointerUp(PointerEventData eventData)
        {
            if (!TutorialViewInputFilter.IsUiAllowed(gameObject))
                return;

            _pressedTime = -1f;
            _pressMousePos = Vector2.zero;

            // Clears any item that Update's hold timer created while no real drag took place.
            if (!_dragging && _draggable)
                DragDone(false);
        }

        private bool TimeToStartDrag()
        {
            return _draggable && Time.time - _pressedTime >= _dragTimeTrashold;
        }

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            if (!TutorialViewInputFilter.IsUiAllowed(gameObject))
                return;

            // If the hold was too short, the gesture is passed to a parent handler such as a
            // scroll view, and the press is cleared so Update will not start a drag later.
            if (!TimeToStartDrag())
            {
                ExecuteForParents<IBeginDragHandler>(parent => parent.OnBeginDrag(eventData));
                _pressedTime = -1f;
                return;
            }

            if (OtherItemAlreadyDragging())
                return;

            _dragging = true;
            _dragBeginPos = transform.position;

            // Returns early if Update already created the item.
            CreateDraggedItem(eventData.position);
        }

        private bool OtherItemAlreadyDragging()
        {
            var currentItem = DragItemCore.CurrentDraggedItem;
            // Neither this item nor a copy whose _original is this counts as another dragged item.
            if (currentItem != null
                && currentItem._original != this
                && currentItem != this)
            {
                return true;
            }
            return false;
        }

        

        protected virtual void CreateDraggedItem(Vector2 position)
        {
            // No drag is created while the main tutorial is running.
            if (_draggedItem != null || Main.Instance.Session.Tutorial.IsUnderMainTutorial())
                return;

            var carousel = OwnerCarousel;
            // A sqrMagnitude above 25 means the carousel is still moving faster than 5 units per
            // second.
            if (carousel != null && carousel.velocity.sqrMagnitude > 25f)
                return;

            _draggedItem = GetDraggedObject();

            // The offset uses the source item's position, taken before the copy is moved onto it.
            _draggedItem.DragBegined(position - new Vector2(RectTransform.position.x, RectTransform.position.y), this);

            _draggedItem.transform.position = transform.position;
            _draggedItem.transform.rotation = transform.rotation;
            _draggedItem.transform.localScale = transform.localScale;

            if (_scaleOnDrag)
            {
                _draggedItem.transform.localScale = _draggedItem.transform.localScale * _scaleValue;
                // A CanvasGroup makes alpha 0.85 apply to every child; in the non-copy path
                // DragDone removes it again.
                var canvasGroup = _draggedItem.gameObject.AddComponent<CanvasGroup>();
                canvasGroup.alpha = 0.85f;
                _dragCanvasGroup = canvasGroup;
            }

            // Raycasts are turned off so that pointer hits reach the items underneath; they are
            // recorded for re-enabling only when this object moves itself, because a copy is
            // destroyed.
            foreach (var graphic in _draggedItem.GetComponentsInChildren<Graphic>())
            {
                if (_draggedItem == this && graphic.raycastTarget)
                    _dragDisabledGraphics.Add(graphic);
                graphic.raycastTarget = false;
            }
        }

        public virtual void OnDrag(PointerEventData eventData)
        {
            if (!TutorialViewInputFilter.IsUiAllowed(gameObject))
                return;

            if (_dragging && _draggedItem != null && _draggable)
                _draggedItem.CorrectPosition(eventData.position);
            else
                ExecuteForParents<IDragHandler>(parent => parent.OnDrag(eventData));
        }

        protected bool IsDragDoneNeeded()
        {
            return _dragging && _draggedItem != null && _draggable;
        }

        protected virtual bool IsItemDragDoneSuccess(DragItemBase item)
        {
            return !(item.DropItemFunc == null);
        }

        /// <summary>
        /// Ranks targets with DragItemBaseOverlapComparer; subclasses may override this to use a
        /// different order.
        /// </summary>
        protected virtual void SortTargetItems(List<DragItemBase> targetItems, DragItemBase draggedItem)
        {
            var comparer = new DragItemBaseOverlapComparer(draggedItem);
            targetItems.Sort(comparer);
        }

        /// <summary>
        /// Puts the targets nearest to the moving item's center first; with center distances of 10
        /// and 30, the target at 10 comes first.
        /// </summary>
        protected void SortTargetItemsByNearest(List<DragItemBase> targetItems)
        {
            var corners = new Vector3[4];
            _draggedItem.RectTransform.GetWorldCorners(corners);

            // GetWorldCorners returns the bottom-left corner at index 0 and the top-right corner
            // at index 2, so this rect spans the item.
            var rect = new Rect(corners[0], corners[2] - corners[0]);

            var draggedItemCenter = rect.center;

            targetItems.Sort((a, b) =>
            {
                corners = new Vector3[4];
                a.RectTransform.GetWorldCorners(corners);
                rect = new Rect(corners[0], corners[2] - corners[0]);
                var aPoint = rect.center;

                b.RectTransform.GetWorldCorners(corners);
                rect = new Rect(corners[0], corners[2] - corners[0]);
                var bPoint = rect.center;

                return Vector2.Distance(draggedItemCenter, aPoint) < Vector2.Distance(draggedItemCenter, bPoint) ? -1 : 1;
            });
        }

        public virtual void OnEndDrag(PointerEventData eventData)
        {
            if (!TutorialViewInputFilter.IsUiAllowed(gameObject))
                return;

            if (IsDragDoneNeeded())
            {
                var done = false;
                var targetItems = DragItemCore.GetTargetItems(_draggedItem);
                foreach (var item in targetItems)
                {
                    if (IsItemDragDoneSuccess(item))
                    {
                        done = true;
                        break;
                    }
                }

                if (done)
                {
                    // Sorting happens only when some target accepts, and First then picks the
                    // best-ranked accepting target; the return value of OnSetItem is not used,
                    // since done is already true.
                    SortTargetItems(targetItems, _draggedItem);
                    targetItems.First(IsItemDragDoneSuccess).OnSetItem(_draggedItem._original);
                }

                DragDone(done);
            }
            else
            {
                ExecuteForParents<IEndDragHandler>(parent => parent.OnEndDrag(eventData));
            }
        }


        public void ReleaseDrag()
        {
            // Also clears a copy made by Update's hold timer, where _dragging is still false.
            if (IsDragDoneNeeded() || _copyOnDrag && _draggedItem != null)
                DragDone(false);
        }

        protected virtual void DragDone(bool dragSuccess)
        {
            // In non-copy mode a successful drop reaches RemoveDraggedItem with _draggedItem equal
            // to this, so the moved object itself is destroyed.
            if (_copyOnDrag || dragSuccess)
                RemoveDraggedItem();
            else if (_draggedItem != null)
            {
                transform.localScale = _dragBeginScale;
                if (_dragCanvasGroup != null)
                    Destroy(_dragCanvasGroup);
                _dragCanvasGroup = null;
                foreach (var graphic in _dragDisabledGraphics)
                    if (graphic != null)
                        graphic.raycastTarget = true;
                _dragDisabledGraphics.Clear();
                _original = null;
                _draggedItem = null;
                // The parent is restored first, and then the position, which is in world space,
                // places the item back at its start point.
                transform.SetParent(_dragBeginParent);
                transform.position = _dragBeginPos;
            }
            _dragging = false;
            _pressedTime = -1F;
        }

        private void RemoveDraggedItem()
        {
            if (_draggedItem == null)
                return;

            // Unity defers Destroy to the end of the frame, so the reference is still usable for
            // the DragItemCore removal.
            Destroy(_draggedItem.gameObject);
            DragItemCore.RemoveDragItem(_draggedItem);
            _draggedItem = null;
        }

        protected virtual DragItemBase GetDraggedObject()
        {
            // The start parent and scale are captured here for DragDone to restore later.
            _dragBeginParent = transform.parent;
            _dragBeginScale = transform.localScale;
            var result = _copyOnDrag ? Instantiate(gameObject).GetComponent<DragItemBase>() : this;
            DragItemCore.AddDragItem(result);
            result._original = this;
            return result;
        }

        public virtual bool OnSetItem(DragItemBase item)
        {
            if (item == null)
                throw new ArgumentNullException("item");

            if (DropItemFunc != null)
                return DropItemFunc(item, this);

            return false;
        }

        /// <summary>
        /// Only the offset is stored on the moving item.
        /// </summary>
        public void DragBegined(Vector2 offset, DragItemBase original)
        {
            _dragBeginOffset = offset;
        }

        public virtual void CorrectPosition(Vector2 position)
        {
            // Converting the Vector2 to a Vector3 gives z a value of 0.
            Vector3 newPosition = position - _dragBeginOffset;

            // Horizontal keeps the current y so the item moves only along x; Vertical does the
            // same for x.
            if (_restriction == Restriction.Horizontal)
                newPosition.y = RectTransform.position.y;

            if (_restriction == Restriction.Vertical)
                newPosition.x = RectTransform.position.x;

            RectTransform.position = newPosition;
        }

        public void SetDropAction(Func<DragItemBase, DragItemBase, bool> callback)
        {
            DropItemFunc = callback;
        }

        protected virtual void OnDestroy()
        {
            DropItemFunc = null;
            RemoveDraggedItem();
        }

        /// <summary>
        /// Walks up from the direct parent; the first component of type T found on the nearest
        /// ancestor handles the event, and the walk stops there.
        /// </summary>
        protected void ExecuteForParents<T>(Action<T> action) where T : IEventSystemHandler
        {
            Transform parent = transform.parent;
            while (parent != null)
            {
                Component[] components = parent.GetComponents<Component>();
                for (int j = 0; j < components.Length; j++)
                {
                    Component component = components[j];
                    if (component is T)
                    {
                        T target = (T)((object)component);
                        action(target);
                        return;
                    }
                }

                parent = parent.parent;
            }
        }

        public enum Restriction
        {
            None,
            Horizontal, 
            Vertical
        }

        public void SetCopyOnDrag(bool value)
        {
            _copyOnDrag = value;
        }

        public void SetDraggable(bool value)
        {
            _draggable = value;
        }

        public void SetDragThrashold(float value)
        {
            _dragTimeTrashold = value;
        }

        void OnDisable()
        {
            // While a copy drag is in progress, disabling this item destroys the copy.
            if (_dragging && _copyOnDrag)
            {
                DragDone(false);
            }
        }
    }
}

/*
 * Controls a chat panel that slides horizontally between a closed and an open x position, either
 * by click or by drag. While dragged, the panel follows the touch, clamped between the two
 * positions. On release it tweens to open, to closed, or back to its current state, depending on
 * how far and which way the touch moved. IsOpen changes as soon as Show or Hide starts, while
 * OnCloseEnd fires when closing finishes.
 */
using System;
using Sh.UnityUI.Tutorial;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Sh.UnityUI
{
    public class ChatDraggablePanel : DragItemBase
    {
        public event Action OnBeginOpen;
        public event Action OnChatDrag;
        public event Action OnCloseEnd;

        /// <summary>
        /// These are the anchored x positions of the closed and open panel. Drags are clamped to
        /// this range, and the swipe threshold is 10% of the distance between them.
        /// </summary>
        [SerializeField] private float _closePosition;
        [SerializeField] private float _openPosition;
        [SerializeField] private GameObject _closeIcon;
        [SerializeField] private GameObject _openIcon;

        public bool IsOpen
        {
            get;
            private set;
        }

        private Vector2 _worldPositionStartTouch;

        /// <summary>
        /// This is true while a Hide tween runs; drag start and drag end are ignored until that
        /// tween finishes.
        /// </summary>
        private bool _isMove;

        /// <summary>
        /// Holds the tween started by Show or RestoreChatShown so HideForce can stop it. It is
        /// cleared when the tween finishes.
        /// </summary>
        private TweenPosition _currentTween;

        public void OnClick()
        {
            if (!IsOpen)
            {
                if (OnBeginOpen != null)
                    OnBeginOpen();
                Show();
            }
            else
            {
                Hide();
            }
        }

        public override void OnPointerDown(PointerEventData eventData)
        {
            if (!TutorialViewInputFilter.IsUiAllowed(gameObject))
                return;

            // Presses are ignored while the tutorial filter blocks this object. Otherwise the
            // press time is stored, and release resets it to -1.
            _pressedTime = Time.time;
        }

        public override void OnPointerUp(PointerEventData eventData)
        {
            if (!TutorialViewInputFilter.IsUiAllowed(gameObject))
                return;

            _pressedTime = -1f;
        }

        public override void OnBeginDrag(PointerEventData eventData)
        {
            if (_isMove)
                return;

            base.OnBeginDrag(eventData);

            if (IsOpen)
                return;

            if (OnBeginOpen != null)
                OnBeginOpen();
        }

        public override void OnDrag(PointerEventData eventData)
        {
            base.OnDrag(eventData);

            if (OnChatDrag != null)
                OnChatDrag();
        }

        protected override void CreateDraggedItem(Vector2 position)
        {
            if (_draggedItem != null)
                return;

            _draggedItem = GetDraggedObject();
            // Stores where the touch sits inside the panel so CorrectPosition can keep that
            // offset. The world start point is kept for the swipe test in OnEndDrag.
            _dragBeginOffset = transform.InverseTransformPoint((Vector3) position);

            if (_restriction == Restriction.Horizontal)
                _dragBeginOffset.y = RectTransform.anchoredPosition.y;

            _worldPositionStartTouch = position;
        }

        protected override DragItemBase GetDraggedObject()
        {
            return this;
        }

        protected override void DragDone(bool dragSuccess)
        {
        }

        public override void CorrectPosition(Vector2 position)
        {
            Vector3 pos = position;

            // Converts the touch to the parent's space and subtracts the grab offset on x. x is
            // then clamped to the closed/open range and z set to zero.
            pos = transform.parent.InverseTransformPoint(pos) - Vector3.right * _dragBeginOffset.x;
            if (_restriction == Restriction.Horizontal)
                pos.y = RectTransform.anchoredPosition.y;

            pos.x = Mathf.Clamp(pos.x, _closePosition, _openPosition);

            pos.z = 0f;
            RectTransform.anchoredPosition = pos;
        }

        public override void OnEndDrag(PointerEventData eventData)
        {
            if (!TutorialViewInputFilter.IsUiAllowed(gameObject))
                return;

            if (_isMove)
                return;

            Vector2 worldPositionEndTouch = eventData.position;

            Vector3 localPositionStartTouch = transform.parent.InverseTransformPoint(_worldPositionStartTouch);
            Vector3 localPositionEndTouch = transform.parent.InverseTransformPoint(worldPositionEndTouch);

            // With closed at 0 and open at 500 the threshold is 50, so a release 80 units from the
            // start opens a closed panel. An open panel closes only when the touch moved left
            // (start x greater than end x). A move to the right, or a short move, tweens back to
            // the current state.
            float moveDelta = Mathf.Abs(_openPosition - _closePosition) * 0.1f;
            float moveDeltaPos = Mathf.Abs(localPositionEndTouch.x - localPositionStartTouch.x);

            if (moveDelta > 0.0001f && moveDeltaPos > moveDelta)
            {
                if (!IsOpen)
                {
                    Show();
                }
                else
                {
                    if (localPositionStartTouch.x > localPositionEndTouch.x)
                    {
                        Hide();
                    }
                    else
                    {
                        RestoreChatShown();
                    }
                }
            }
            else
            {
                RestoreChatShown();
            }

            // Icons are synced to the final state and the drag fields are cleared so the next drag
            // starts fresh.
            _closeIcon.SetActive(!IsOpen);
            _openIcon.SetActive(IsOpen);
            _draggedItem = null;
            _original = null;
            _dragging = false;
            _pressedTime = -1f;
        }

        public void Show()
        {
            if (IsOpen)
                return;

            if (OnBeginOpen != null)
                OnBeginOpen();

            IsOpen = true;
            _closeIcon.SetActive(!IsOpen);
            _openIcon.SetActive(IsOpen);

            _currentTween = TweenPosition.Begin(gameObject, 0.5f,
                new Vector3(_openPosition, RectTransform.anchoredPosition.y));
            _currentTween.method = UITweener.Method.EaseOut;
            _currentTween.onFinished = new System.Collections.Generic.List<EventDelegate>()
            {
                new EventDelegate(() => { _currentTween = null; })
            };
        }

        public void Hide()
        {
            if (!IsOpen)
                return;

            IsOpen = false;
            _closeIcon.SetActive(!IsOpen);
            _openIcon.SetActive(IsOpen);

            var tween = TweenPosition.Begin(gameObject, 0.5f,
                new Vector3(_closePosition, RectTransform.anchoredPosition.y));
            tween.method = UITweener.Method.EaseOut;

            // This is set after the tween starts and cleared in its finish callback, which also
            // raises OnCloseEnd.
            _isMove = true;

            tween.onFinished = new System.Collections.Generic.List<EventDelegate>()
            {
                new EventDelegate(() =>
                {
                    _currentTween = null;
                    _isMove = false;
                    if (OnCloseEnd != null)
                        OnCloseEnd();
                })
            };
        }

        public void HideForce()
        {
            if (!IsOpen)
                return;

            // Stops a running Show or restore tween and snaps the panel to the closed x.
            // OnCloseEnd is then raised at once instead of after a tween.
            if (_currentTween != null)
            {
                _currentTween.enabled = false;
                _currentTween = null;
            }

            if (RectTransform != null)
            {
                RectTransform.localPosition = new Vector3(_closePosition, RectTransform.anchoredPosition.y, 0);
            }

            IsOpen = false;
            _closeIcon.SetActive(!IsOpen);
            _openIcon.SetActive(IsOpen);

            if (OnCloseEnd != null)
                OnCloseEnd();
        }

        private void RestoreChatShown()
        {
            // Tweens back to whichever end IsOpen names. OnCloseEnd fires at the end only when
            // that end is the closed one.
            float to = IsOpen ? _openPosition : _closePosition;

            var tween = TweenPosition.Begin(gameObject, 0.5f, new Vector3(to, RectTransform.anchoredPosition.y));
            tween.method = UITweener.Method.EaseOut;
            _currentTween = tween;

            tween.onFinished = new System.Collections.Generic.List<EventDelegate>()
            {
                new EventDelegate(() =>
                {
                    _currentTween = null;
                    if (!IsOpen)
                    {
                        if (OnCloseEnd != null)
                            OnCloseEnd();
                    }
                })
            };
        }
    }
}

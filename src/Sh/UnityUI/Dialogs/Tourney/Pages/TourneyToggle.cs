/*
 * Two-position switch knob that can be dragged horizontally between _leftPostition and
 * _rightPosition, or set from code. Dragging runs through DragItemBase. CreateDraggedItem records
 * the start touch, CorrectPosition clamps the knob between the two ends, and OnEndDrag decides the
 * final side and resets the drag state. A side change ends with OnAnimationEnd, either at once
 * when the knob was dragged fully to an end, or when the 0.5 s tween from Restore finishes.
 * Restore raises it even if the side did not change. Pointer and end-drag input is ignored when
 * the tutorial filter disallows this object.
 */
using System;
using System.Collections.Generic;
using Sh.UI;
using Sh.UnityUI.Tutorial;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Sh.UnityUI.Dialogs.Tourney.Pages
{
	public class TourneyToggle : DragItemBase
	{
		[SerializeField] private float _leftPostition;
		[SerializeField] private float _rightPosition;
		/// <summary>
		/// Public delegate field that TourneySlider attaches to in OnEnable.
		/// </summary>
		public Action OnAnimationEnd;
		private Vector2 _worldPositionStartTouch;

		public bool IsOnLeft { get; private set; }

		public void SetOnLeftSide(bool value)
		{
			IsOnLeft = value;
			Restore();
		}

		public void SetOnLeftSideImmediately(bool value)
		{
			IsOnLeft = value;
			// Jumps straight to the end position with no tween and no OnAnimationEnd.
			var target = new Vector3(IsOnLeft ? _leftPostition : _rightPosition, RectTransform.anchoredPosition.y);
			RectTransform.anchoredPosition = target;
		}


		/// <summary>
		/// The knob drags itself rather than a copy.
		/// </summary>
		protected override DragItemBase GetDraggedObject()
		{
			return this;
		}

		public override void OnPointerDown(PointerEventData eventData)
		{
			if (!TutorialViewInputFilter.IsUiAllowed(gameObject))
			{
				return;
			}
			// Records press time for DragItemBase; OnPointerUp resets it to -1.
			_pressedTime = Time.time;
		}

		public override void OnPointerUp(PointerEventData eventData)
		{
			if (!TutorialViewInputFilter.IsUiAllowed(gameObject))
			{
				return;
			}
			_pressedTime = -1;
		}

		protected override void CreateDraggedItem(Vector2 position)
		{
			if (_draggedItem != null)
			{
				return;
			}
			_draggedItem = GetDraggedObject();

			// The offset is stored in parent space; under a horizontal restriction, y is pinned to
			// the knob's current y.
			_dragBeginOffset = RectTransform.parent.InverseTransformPoint(position);
			if (_restriction == Restriction.Horizontal)
			{
				_dragBeginOffset.y = RectTransform.anchoredPosition.y;
			}

			// Kept unconverted so OnEndDrag can convert it the same way as the end touch.
			_worldPositionStartTouch = position;
		}

		public override void OnEndDrag(PointerEventData eventData)
		{
			if (!TutorialViewInputFilter.IsUiAllowed(gameObject))
			{
				return;
			}

			var endTouch = eventData.position;
			var startTouchPosition = RectTransform.parent.InverseTransformPoint(_worldPositionStartTouch);
			var endTouchPosition = RectTransform.parent.InverseTransformPoint(endTouch);
			// Example: with left -50 and right 50, totalLength is 100; a drag longer than 50 is
			// decided in the length branch below.
			var totalLength = Mathf.Abs(_rightPosition - _leftPostition);
			var length = Mathf.Abs(endTouchPosition.x - startTouchPosition.x);

			// A knob dragged fully onto the opposite end flips at once without a tween. These two
			// branches require a subscriber; without one, control falls through to the length
			// check.
			if (RectTransform.anchoredPosition.x <= _leftPostition && !IsOnLeft && OnAnimationEnd != null)
			{
				IsOnLeft = true;
				OnAnimationEnd();
			}
			else if (RectTransform.anchoredPosition.x >= _rightPosition && IsOnLeft && OnAnimationEnd != null)
			{
				IsOnLeft = false;
				OnAnimationEnd();
			}
			else if (length > totalLength * 0.5f)
			{
				// restLength is measured from the left end. With left -50, an end touch at x 10
				// gives 60 > 50, so the knob goes right; at x -10 it gives 40, so it goes left.
				var restLength = endTouchPosition.x - _leftPostition;
				IsOnLeft = restLength <= totalLength * 0.5f;
				Restore();
			}
			else
			{
				// A short drag snaps back to the current side.
				Restore();
			}

		
			// Drag state is reset here as well as in DragDone, so the next press starts clean.
			_draggedItem = null;
			_original = null;
			_dragging = false;
			_pressedTime = -1;
		}

		protected override void DragDone(bool dragSuccess)
		{
			_dragging = false;
			_pressedTime = -1;
		}

		public override void CorrectPosition(Vector2 position)
		{
			var p = (Vector3) position;
			p = RectTransform.parent.InverseTransformPoint(p);
			if (_restriction == Restriction.Horizontal)
			{
				p.y = RectTransform.anchoredPosition.y;
			}
			// Keeps the knob between the two ends while it is dragged.
			p.x = Mathf.Clamp(p.x, _leftPostition, _rightPosition);
			p.z = 0;
			RectTransform.anchoredPosition = p;
		}

		private void Restore()
		{
			var position = new Vector3(IsOnLeft ? _leftPostition : _rightPosition, RectTransform.anchoredPosition.y);
			// Tweens over 0.5 s with ease-out; onFinished is replaced by a list holding only this
			// callback.
			var tween = TweenPosition.Begin(gameObject, 0.5f, position);
			tween.method = UITweener.Method.EaseOut;
			tween.onFinished = new List<EventDelegate>() { new EventDelegate(() =>
				{
					if (OnAnimationEnd != null)
					{
						OnAnimationEnd();
					}
				})};
		}
	}
}

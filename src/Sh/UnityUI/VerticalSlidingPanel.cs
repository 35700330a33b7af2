/*
 * Slides a panel up out of view and back using a top pivot, with shown at anchored y 0 and hidden
 * at rect height plus _hiddenStateVerticalOffset. ToggleState reports the new state to an optional
 * callback and animates, while the Immediate methods snap into place. The toggle button is
 * non-interactable while a slide runs, and a slide cut short by deactivation resumes in OnEnable.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class VerticalSlidingPanel : MonoBehaviour
	{
		[SerializeField]
		private Button _toggleButton;

		[SerializeField]
		private GameObject _toggleButtonObject;

		[SerializeField]
		private Image _arrow;

		[SerializeField]
		private float _slideDuration = 0.25f;

		[SerializeField]
		private float _hiddenStateVerticalOffset;

		private Action<bool> _onToggleAction;

		private RectTransform _rectTransform;

		private bool _isHidden;

		private IEnumerator _slidingCoroutine;

		/// <summary>
		/// Each caller sets this only when the state actually changes, so HiddenStateChanged fires
		/// only on real changes.
		/// </summary>
		public bool IsHidden
		{
			get
			{
				return _isHidden;
			}
			private set
			{
				_isHidden = value;
				if (this.HiddenStateChanged != null)
				{
					this.HiddenStateChanged();
				}
			}
		}

		public event Action HiddenStateChanged;

		private void Awake()
		{
			_rectTransform = (RectTransform)base.transform;
		}

		public void ToggleState()
		{
			if (_onToggleAction != null)
			{
				// The callback gets the new hidden state before the slide starts.
				_onToggleAction(!_isHidden);
			}
			Hide(!_isHidden);
		}

		private void Hide(bool hide)
		{
			if (_isHidden != hide)
			{
				IsHidden = hide;
				// It is re-enabled when Slide finishes.
				_toggleButton.interactable = false;
				if (_arrow != null)
				{
					_arrow.rectTransform.anchoredPosition = new Vector2(0f, _isHidden ? 2 : 5);
					_arrow.transform.localScale = new Vector3(1f, _isHidden ? (-1) : 1, 1f);
				}
				_slidingCoroutine = Slide();
				StartCoroutine(_slidingCoroutine);
			}
		}

		public void HideImmediate()
		{
			if (!_isHidden)
			{
				IsHidden = true;
				// A zero-height rect is parked with a bottom pivot at the offset, and the button's
				// interactable state is left unchanged.
				if (Math.Abs(_rectTransform.rect.height) < float.Epsilon)
				{
					_rectTransform.pivot = new Vector2(_rectTransform.pivot.x, 0f);
					_rectTransform.anchoredPosition = new Vector2(0f, _hiddenStateVerticalOffset);
					if (_arrow != null)
					{
						_arrow.rectTransform.anchoredPosition = new Vector2(0f, 2f);
						_arrow.transform.localScale = new Vector3(1f, -1f, 1f);
					}
				}
				else
				{
					_toggleButton.interactable = true;
					_rectTransform.anchoredPosition = new Vector2(0f, _rectTransform.rect.height + _hiddenStateVerticalOffset);
					if (_arrow != null)
					{
						_arrow.rectTransform.anchoredPosition = new Vector2(0f, 2f);
						_arrow.transform.localScale = new Vector3(1f, -1f, 1f);
					}
				}
			}
		}

		private IEnumerator Slide()
		{
			// Snaps to the start of the motion with a top pivot, then waits a frame before
			// measuring.
			_rectTransform.pivot = new Vector2(_rectTransform.pivot.x, 1f);
			_rectTransform.anchoredPosition = new Vector2(0f, _isHidden ? 0f : (_rectTransform.rect.height + _hiddenStateVerticalOffset));
			yield return null;
			float startPosY = _rectTransform.anchoredPosition.y;
			float startTime = Time.time;
			float targetYPos = _isHidden ? (_rectTransform.rect.height + _hiddenStateVerticalOffset) : 0f;
			while (Mathf.Abs(_rectTransform.anchoredPosition.y - targetYPos) > Mathf.Epsilon)
			{
				// Mathf.Lerp clamps its factor, so the target is reached exactly once
				// _slideDuration has elapsed; with height 100, offset 10 and duration 0.25, hiding
				// passes y 55 at 0.125 s and ends at 110.
				_rectTransform.anchoredPosition = new Vector2(0f, Mathf.Lerp(startPosY, targetYPos, (Time.time - startTime) / _slideDuration));
				yield return null;
			}
			_rectTransform.anchoredPosition = new Vector2(0f, targetYPos);
			_toggleButton.interactable = true;
			// Cleared so OnEnable does not restart a finished slide.
			_slidingCoroutine = null;
		}

		public void ShowExpandButton(bool show)
		{
			_toggleButtonObject.SetActive(show);
		}

		public void SetOnToggleAction(Action<bool> onToggleAction)
		{
			_onToggleAction = onToggleAction;
		}

		public void ShowImmediate()
		{
			if (_isHidden)
			{
				_rectTransform.pivot = new Vector2(_rectTransform.pivot.x, 1f);
				IsHidden = false;
				_toggleButton.interactable = true;
				_rectTransform.anchoredPosition = new Vector2(0f, 0f);
				if (_arrow != null)
				{
					_arrow.rectTransform.anchoredPosition = new Vector2(0f, 5f);
					_arrow.transform.localScale = new Vector3(1f, 1f, 1f);
				}
			}
		}

		private void OnEnable()
		{
			if (_slidingCoroutine != null)
			{
				// Unity stops coroutines on deactivation; restarting the same iterator resumes it
				// from its last yield, and because timing uses Time.time, a long pause jumps
				// straight to the target.
				StartCoroutine(_slidingCoroutine);
			}
		}
	}
}

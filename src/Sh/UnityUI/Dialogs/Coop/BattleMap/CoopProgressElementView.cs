/*
 * Drives a collapsible progress widget made of three parts: a fill bar with a percentage label, a
 * count pin, and an open amount from 0 (closed) to 1 (open). Update eases the open amount toward a
 * target and passes it to the Animator. SetOpened, SetClosed and SwitchState only choose the
 * target unless immediate is set. UpdateOpenState pushes the value to the Animator and swaps the
 * opened-only and closed-only objects whenever the amount crosses 0.1.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Coop.BattleMap
{
	public class CoopProgressElementView : MonoBehaviour, ICoopProgressElementView
	{
		[Header("Progress elements")]
		[SerializeField] private RectTransform _progressFill;
		[SerializeField] private Text _progressText;

		[Header("Pin elements")]
		[SerializeField] private GameObject _pinContainer;
		[SerializeField] private Text _pinText;

		[Header("Animation Elements")]
		[SerializeField] private Animator _animator;
		[SerializeField] private List<GameObject> _openedOnlyElement;
		[SerializeField] private List<GameObject> _closedOnlyElement;

		[Header("Animation parameters")]
		[SerializeField] private float _animationTime = 0.5f;

		/// <summary>
		/// Both open amounts lie in 0..1, and the current one chases the target at a rate of
		/// 1/_animationTime per second.
		/// </summary>
		private float _targetedOpenState;
		private float _currentOpenState;
		/// <summary>
		/// Changes only inside UpdateOpenState. It starts false while the open amount starts at 0,
		/// so the first UpdateOpenState call flips it and sets both object lists.
		/// </summary>
		private bool _isClosed;

		public void SetProgress(float progress)
		{
			// Only the label is clamped, and the fill width uses progress as given, so callers
			// pass 0..1. Example: 0.456 gives anchorMax.x 0.456 and the label 46%.
			_progressFill.anchorMax = new Vector2(progress, _progressFill.anchorMax.y);
			var percent = Mathf.Clamp(Mathf.RoundToInt(progress * 100f), 0, 100);
			_progressText.text = $"{percent}%";
		}

		public void SetPin(int pinValue)
		{
			_pinContainer.SetActive(pinValue > 0);
			// The pin is hidden for zero or below. A value of 3 shows 3, and 10 or more shows 9+.
			_pinText.text = pinValue < 10 ? pinValue + string.Empty : "9+";
		}

		public void SetOpened(bool immediate = false)
		{
			SetTargetState(1f, immediate);
		}

		public void SetClosed(bool immediate = false)
		{
			SetTargetState(0f, immediate);
		}

		public void SwitchState()
		{
			// Reads the thresholded flag, not the target. While closing from 1 the flag stays
			// false until the amount drops below 0.1, so a switch in that window calls SetClosed
			// again instead of reopening.
			if (_isClosed)
			{
				SetOpened();
			}
			else
			{
				SetClosed();
			}
		}

		private void Update()
		{
			if (_targetedOpenState != _currentOpenState)
			{
				// Example: an _animationTime of 0.5 and a 0.02 s frame give a step of 0.04, so a
				// full swing takes 25 frames. The clamp lands exactly on the target, so the
				// inequality check above ends the motion.
				var percent = Time.deltaTime / _animationTime;
				if (_targetedOpenState > _currentOpenState)
				{
					_currentOpenState += percent;
					_currentOpenState = Mathf.Clamp(_currentOpenState, 0f, _targetedOpenState);
				}
				else
				{
					_currentOpenState -= percent;
					_currentOpenState = Mathf.Clamp(_currentOpenState, _targetedOpenState, 1f);
				}
				UpdateOpenState();
			}
		}

		private void SetTargetState(float state, bool immediate)
		{
			if (immediate)
			{
				_currentOpenState = _targetedOpenState = state;
				UpdateOpenState();
			}
			else
			{
				_targetedOpenState = state;
			}
		}

		private void UpdateOpenState()
		{
			_animator.SetFloat("OpenAmmount", _currentOpenState);
			// Amounts below 0.1 count as closed, and the object lists are toggled only when this
			// flag flips, not every frame.
			var isClosed = _currentOpenState < 0.1f;
			if (_isClosed != isClosed)
			{
				_isClosed = isClosed;
				foreach (var element in _openedOnlyElement)
				{
					element.SetActive(!isClosed);
				}
				foreach (var element in _closedOnlyElement)
				{
					element.SetActive(isClosed);
				}
			}
		}
	}
}

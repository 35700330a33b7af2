/*
 * Repeat-fire button. After the pointer has been held for half a second, it raises a tick event
 * with a rising count, speeding up from once every 0.1 s to once every 0.04 s. Releasing the
 * pointer or disabling the button resets the state.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace Sh.UnityUI
{
	/// <summary>
	/// Кнопка с событием нажатия с катушкой
	/// </summary>
	public class PressToClickButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
	{
		float? _pressTime;
		float _collectedInterval;
		int _currentTickNumber;

		protected void OnDisable()
		{
			_pressTime = null;
			_collectedInterval = 0;
			_currentTickNumber = 0;
		}

		public void OnPointerDown(PointerEventData eventData)
		{
			if (_pressTime != null)
				return;
			_pressTime = Time.unscaledTime;
			_collectedInterval = 0;
			_currentTickNumber = 0;
		}

		public void OnPointerUp(PointerEventData eventData)
		{
			if (_pressTime != null)
			{
				_pressTime = null;
				_collectedInterval = 0;
				_currentTickNumber = 0;
			}
		}

		protected void Update()
		{
			if (_pressTime == null)
				return;
			// Seconds held beyond a 0.5 s start delay, using unscaled time so it works while the
			// game is paused.
			float durationMs =
				Time.unscaledTime - _pressTime.Value - 0.5f;
			if (durationMs <= 0)
				return;
			_collectedInterval += Time.unscaledDeltaTime;

			// Eased by squaring. Held 1.1 s gives 0.6 / 1.2 = 0.5, squared 0.25, so the interval
			// is 0.1 - 0.06 * 0.25 = 0.085 s. From 1.7 s held it stays at 0.04 s.
			float funValue = Mathf.Max(0, Mathf.Min(1, durationMs / 1.2f));
			funValue *= funValue;
			float desiredInterval = Mathf.Lerp(0.1f, 0.04f, funValue);
			// A long frame can fire several ticks at once. The loop stops if a listener
			// deactivates or destroys the button.
			while (_collectedInterval > desiredInterval)
			{
				if (!gameObject.activeSelf || !isActiveAndEnabled || this == null)
				{
					return;
				}
				_collectedInterval -= desiredInterval;
				_currentTickNumber++;
				if (_onClick != null)
				{
					_onClick.Invoke(_currentTickNumber);
				}
			}
		}

		[SerializeField]
		private TickEvent _onClick = new TickEvent();

		[System.Serializable]
		public class TickEvent : UnityEvent<int>
		{
		}
	}
}

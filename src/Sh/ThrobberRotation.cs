/*
 * Spins a throbber in discrete steps of 360 / _circlesCount degrees about Z, one step per _delay
 * seconds.
 */
using System;
using UnityEngine;

namespace Sh {
	public class ThrobberRotation : MonoBehaviour {

		[SerializeField]private int _circlesCount = 12;
		[SerializeField]private float _delay = 0.1f;

		private float _storedTime = 0;
		private int _currentCircle;

		private void Awake() {
			_currentCircle = UnityEngine.Random.Range(0, _circlesCount - 1);
			UpdateRotation();
		}

		private void Update() {
			_storedTime += Time.deltaTime;
				
			// Catches up several steps after a long frame; leftover time carries to the next.
			while (_storedTime > _delay) {
				_currentCircle++;
				_currentCircle = _currentCircle >= _circlesCount ? 0 : _currentCircle;

				UpdateRotation();
				
				_storedTime -= _delay;
			}
		}

		private void UpdateRotation() {
			transform.rotation = Quaternion.Euler(0f, 0f, -360f * (_currentCircle) / _circlesCount);
		}
	}
}

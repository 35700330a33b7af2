/*
 * Animates positions over time. Tween computes an ease-in/ease-out path between two points at a
 * fixed acceleration and passes each sample to a callback, leaving time stepping to its owner.
 * TweenPosition is a component that shifts its own transform by a fixed delta over a duration and
 * then removes itself.
 */
using System;
using UnityEngine;


namespace Sh.Tweens {
    public class Tween {
        private static float _acceleration = 300;

        private readonly Vector3 _startPosition;
        private readonly Vector3 _endPosition;
        private readonly float _totalTime;
        private readonly float _totalTimeSquared;
        private float _currentTime;

        private readonly Action<Vector3> _setPositionFunction;

        public Tween(Vector3 startPosition, Vector3 endPosition, Action<Vector3> setPositionFunction) {
            _setPositionFunction = setPositionFunction;

            _startPosition = startPosition;
            _endPosition = endPosition;

            float distance = (_endPosition - _startPosition).magnitude;
            // A zero-length move leaves _totalTime at 0, so IsCompleted is true at once and the
            // first Update sets the end point.
            if (distance <= float.Epsilon) {
                StopMovement();
                return;
            }

            // Accelerate over half the distance and brake over the rest: distance 3 at
            // acceleration 300 takes sqrt(0.04) = 0.2 s.
            _totalTime = Mathf.Sqrt(4 * distance / _acceleration);
            _totalTimeSquared = _totalTime * _totalTime;
        }

        public bool IsCompleted() {
            return _currentTime >= _totalTime;
        }

        public void Update() {
            _currentTime += Time.deltaTime;

            if (_currentTime >= _totalTime) {
                _setPositionFunction(_endPosition);
                return;
            }

            // S = A * t^2

            var t1 = Mathf.Min(_currentTime, _totalTime / 2);
            var t2 = Mathf.Max(0, _currentTime - _totalTime / 2);

            // This is progress, not speed: 2(t/T)² over the first half reaches 0.5 at T/2, and the
            // second-half terms add the mirrored curve, reaching 1 at T.
            float speed = 2 * t1 * t1 / _totalTimeSquared + 2 * t2 / _totalTime - 2 * t2 * t2 / _totalTimeSquared;

            _setPositionFunction(Vector3.Lerp(_startPosition, _endPosition, speed));
        }

        void StopMovement() {
        }
    }

    public class TweenPosition : MonoBehaviour {
        Vector3 _delta;
        Vector3 _curDelta;
        float _duration;
        float _originalDuration;

        public void Init(Vector3 delta, float duration) {
            _delta = delta;
            _duration = duration;
            _originalDuration = _duration;
            _curDelta = Vector3.zero;
        }

        public void Update() {
            // Each frame moves delta × dt / duration, so the whole delta is covered over the
            // original duration.
            var curDelta = _delta * (Time.deltaTime / _originalDuration);
            _curDelta += curDelta;
            transform.Translate(curDelta);

            _duration -= Time.deltaTime;
            // Removes itself when time runs out or the accumulated shift reaches the full delta,
            // whichever comes first.
            if (_duration <= 0 || _curDelta.magnitude >= _delta.magnitude) {
                Destroy(this);
            }
        }
    }
}

using UnityEngine;

namespace Sh.VisualEffects
{
    /// <summary>
    /// Shakes the camera it sits on around its resting place for a while; a strong shake goes
    /// twice as far. A new shake while one runs restarts the time and keeps the resting place.
    /// </summary>
    public class CameraShake : MonoBehaviour
    {
        private const float Amplitude = 0.1f;

        private Vector3 _origin;
        private float _timeLeft;
        private float _amplitude;
        private bool _shaking;

        public void BeginShake(bool strong, float duration)
        {
            if (!_shaking)
            {
                _origin = transform.localPosition;
            }

            _shaking = true;
            _timeLeft = duration;
            _amplitude = strong ? Amplitude * 2f : Amplitude;
        }

        private void Update()
        {
            if (!_shaking)
            {
                return;
            }

            _timeLeft -= Time.deltaTime;
            if (_timeLeft <= 0f)
            {
                transform.localPosition = _origin;
                _shaking = false;
                return;
            }

            transform.localPosition = _origin + new Vector3(Random.Range(-_amplitude, _amplitude), Random.Range(-_amplitude, _amplitude), 0f);
        }
    }
}

/*
 * Gives the loading screen a gyroscope parallax effect. Rotation rates build up a clamped offset
 * that drifts back to zero, and the two images move from their start positions by that offset. The
 * back image is scaled more than the front one. Without a gyroscope the component disables itself.
 */
using UnityEngine;

namespace Sh.UnityUI.Screens {
    public class LoadingScreenGyroscope : MonoBehaviour {
        [SerializeField]
        private RectTransform _backImageTransform;
        [SerializeField]
        private RectTransform _frontImageTransform;
        
        private Vector2 _startPositionBack;
        private Vector2 _startPositionFront;

        private Vector2 _frontSpeed;
        private Vector2 _backSpeed;

        private Vector2 _currentPos;
        
        private void Start() {
            if (!DeviceUtils.SupportsGyroscope) {
                enabled = false;
                return;
            }
            _startPositionBack = _backImageTransform.anchoredPosition;
            _startPositionFront = _frontImageTransform.anchoredPosition;
            
            // The vertical factor is divided by the height-to-width ratio; with height 2000 and
            // width 1000, the front factor is 0.35 / 2 = 0.175.
            _frontSpeed = new Vector2(0.7f, 0.35f / (1.0f * Screen.height / Screen.width));
            _backSpeed = new Vector2(1.3f, 0.65f / (1.0f * Screen.height / Screen.width));
        }

        private void Update() {
            _currentPos += new Vector2(Input.gyro.rotationRateUnbiased.y, Input.gyro.rotationRateUnbiased.x);
            _currentPos = new Vector2(Mathf.Clamp(_currentPos.x, -100f, 100f), Mathf.Clamp(_currentPos.y, -80f, 80f));
            
            // Each frame the offset shrinks by 0.3 toward zero and snaps to zero below 0.3, so an
            // offset of 3 with no rotation comes to rest in about 10 frames.
            _currentPos = _currentPos.magnitude < 0.3f ? Vector2.zero : _currentPos - 0.3f * _currentPos.normalized;
            
            _backImageTransform.anchoredPosition = _startPositionBack + Vector2.Scale(_currentPos, _backSpeed);
            _frontImageTransform.anchoredPosition = _startPositionFront + Vector2.Scale(_currentPos, _frontSpeed);
        }
    }
}

/*
 * Tilts a UI node around z from the device gyroscope, accumulating roll, clamping it to ±11 and
 * easing it toward zero each frame. Without gyroscope support the component disables itself.
 */
using UnityEngine;


namespace Sh.UnityUI
{
    public class ShopGoodGyroscope : MonoBehaviour
    {
        [SerializeField]
        private RectTransform _nodeTransform;

        private float _currentRoll = 0;

        private void Start()
        {
            if (!SystemInfo.supportsGyroscope)
            {
                enabled = false;
            }
        }

        private void Update()
        {
            _currentRoll += -(Input.gyro.rotationRateUnbiased.z * 0.5f);
            _currentRoll = Mathf.Clamp(_currentRoll, -11, 11);
            // Decays by 0.1 toward zero each frame, e.g. 5 becomes 4.9, and any value under 0.1 in
            // size snaps to 0.
            _currentRoll = Mathf.Abs(_currentRoll) < 0.1f ? 0 : _currentRoll - 0.1f * Mathf.Sign(_currentRoll);

            _nodeTransform.rotation = Quaternion.Euler(0, 0, _currentRoll);
        }
    }
}

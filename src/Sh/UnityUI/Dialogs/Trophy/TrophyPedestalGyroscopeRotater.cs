/*
 * Turns a pedestal around its vertical axis from the device gyroscope while active, easing the
 * angle back toward zero every frame.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Trophy
{
	public class TrophyPedestalGyroscopeRotater : MonoBehaviour
	{
    [SerializeField]
    private float _maxAngle;

    private float _currentRoll;
    private bool _isActive;

		private void Start ()
		{
			if (!SystemInfo.supportsGyroscope)
      {
        // Without a gyroscope the component disables itself, so Update never runs.
        enabled = false;
      }
		}

    private void Update ()
    {
      if (!_isActive)
      {
        return;
      }

      // The rate is added each frame at half strength and clamped to plus or minus _maxAngle, then
      // moved 0.1 toward zero; 5 becomes 4.9, and anything under 0.1 snaps to 0.
      _currentRoll += -Input.gyro.rotationRateUnbiased.y * 0.5f;
      _currentRoll = Mathf.Clamp(_currentRoll, -_maxAngle, _maxAngle);
      _currentRoll = Mathf.Abs(_currentRoll) < 0.1f ? 0 : _currentRoll - 0.1f * Mathf.Sign(_currentRoll);
      transform.localEulerAngles = new Vector3(0, _currentRoll, 0);
    }

    public void SetActive(bool isActive)
    {
      _isActive = isActive;
      transform.localEulerAngles = Vector3.zero;
    }
	}
}

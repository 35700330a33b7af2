/*
 * Tilts the camera a little away from its starting angles by adding up the unbiased gyroscope
 * rotation rate. It turns itself off on devices without a gyroscope.
 */
using UnityEngine;
using Sh;

namespace VisualEffects
{
	public class CameraGyroscope : MonoBehaviour
	{
		const float Speed = 0.01f;
		Transform _cameraTransform;
		Vector3 _cameraStartAngles;
		
		float _vSpeed;
		Vector2 _deltaAngle;
		
		void Start()
		{
			if (!DeviceUtils.SupportsGyroscope)
			{
				enabled = false;
				return;
			}
			
			_cameraTransform = transform;
			_cameraStartAngles = _cameraTransform.eulerAngles;
		}

		void Update()
		{
			_deltaAngle += new Vector2(Input.gyro.rotationRateUnbiased.x, Input.gyro.rotationRateUnbiased.y) * Speed;
			_deltaAngle = new Vector2(Mathf.Clamp(_deltaAngle.x, -4, 4), Mathf.Clamp(_deltaAngle.y, -4, 4));
			// Pulls the tilt back toward the start pose: the offset shrinks by 0.005 degrees each
			// frame and snaps to zero once it is below that.
			_deltaAngle = _deltaAngle.magnitude < 0.005f ? Vector2.zero : _deltaAngle - 0.005f * _deltaAngle.normalized;
			
			_cameraTransform.rotation = Quaternion.Euler(_cameraStartAngles.x + _deltaAngle.x, _cameraStartAngles.y + _deltaAngle.y, _cameraStartAngles.z);;
		}
	}
}

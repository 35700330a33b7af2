/*
 * Turns an object toward a camera every frame, in a mode set by Init or SetRotationMode. The mode
 * is stored as a callback, so Update makes a null check instead of switching each frame. Nothing
 * happens until both the camera and the callback are set.
 */
using System;
using UnityEngine;

namespace Sh.BattleMap
{
	public class FaceTowardsCamera : MonoBehaviour
	{
		public enum RotationMode
		{
			None,
			FullRotation,
			OnlyVertical
		}


		private Camera _camera;

		private Action _rotationCallback;

		public void Init(Camera targetCamera, RotationMode rotationMode)
		{
			_camera = targetCamera;
			SetRotationMode(rotationMode);
		}


		public void SetRotationMode(RotationMode rotationMode)
		{
			switch (rotationMode)
			{
			case RotationMode.FullRotation:
				_rotationCallback = FullRotation;
				break;
			case RotationMode.OnlyVertical:
				_rotationCallback = RotateVerticalOnly;
				break;
			default:
				// None, or any other value, clears the callback, which stops rotating and leaves
				// the last orientation in place.
				_rotationCallback = null;
				break;
			}
		}


		private void Update()
		{
			// Unity's == null also treats a destroyed camera as null.
			if (!(_camera == null) && _rotationCallback != null)
			{
				_rotationCallback();
			}
		}


		private void FullRotation()
		{
			// The object's +Z axis points along the line from the object to the camera.
			base.gameObject.transform.forward = _camera.transform.position - base.gameObject.transform.position;
		}


		private void RotateVerticalOnly()
		{
			base.gameObject.transform.forward = _camera.transform.position - base.gameObject.transform.position;
			// Only the local X angle of the look rotation is kept, and Y and Z are fixed at -90
			// and 90, so the object only tilts about one axis.
			Vector3 euler = new Vector3(base.gameObject.transform.localRotation.eulerAngles.x, -90f, 90f);
			base.gameObject.transform.localRotation = Quaternion.Euler(euler);
		}
	}
}

/*
 * Renders a 3D object into a RenderTexture for display in UI. Init builds a private rig away from
 * the scene origin: a root, a camera that draws only the render-to-UI layer into the texture, and
 * a holder that receives the object and can spin it. The renderer takes over the object, which is
 * reparented under the rig and destroyed with it when Init runs again or the component is
 * destroyed.
 */
using System;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.UnityUI.Defence
{
	public class GameObjectToUIRenderer : MonoBehaviour
	{
		[Serializable]
		public class RenderSettings
		{
			public enum RotationType
			{
				No,
				FullRotate,
				ZigZag
			}

			public Vector3 ObjectPosition;
			public Vector3 ObjectRotation;

			public Vector3 CameraPosition;
			public Vector3 CameraRotation;

			/// <summary>
			/// Seconds per full turn or per zig-zag cycle; RotationDegrees is the zig-zag amplitude
			/// on either side of the start angle.
			/// </summary>
			public float RotationPeriod;
			public RotationType Rotation;
			public float RotationDegrees;
		}

		private class FullRotation : MonoBehaviour
		{
			private Transform _transform;
			private float _speed;

			protected void Awake()
			{
				_transform = transform;
			}

			public void Init(float fullPeriodTime)
			{
				// Speed in degrees per second; for example, a period of 4 gives 90 degrees per
				// second around Y.
				_speed = 360f / fullPeriodTime;
			}

			protected void Update()
			{
				_transform.Rotate(0f, _speed * Time.deltaTime, 0f);
			}
		}

		private class ZigZagRotation : MonoBehaviour
		{
			private Transform _transform;
			private float _speed;
			private Vector3 _startRotation;
			private float _amplitude;

			protected void Awake()
			{
				_transform = transform;
				// Captured in Awake, which AddComponent runs immediately on the active holder, so
				// the start angle already includes ObjectRotation.
				_startRotation = _transform.eulerAngles;
			}

			public void Init(float degrees, float period)
			{
				_amplitude = degrees;
				// Angular speed in radians per second. For example, 30 degrees with a 2 s period
				// swings the holder between -30 and +30 degrees once every 2 seconds.
				_speed = Mathf.PI * 2f / period;
			}

			public void ForceUpdate()
			{
				Update();
			}

			protected void Update()
			{
				// Uses the global Time.time, so the swing phase depends on when this runs, not on
				// when the rig was created.
				_transform.eulerAngles = _startRotation + new Vector3(0, Mathf.Sin(Time.time * _speed) * _amplitude);
			}
		}

		private GameObject _createdRootGameObject;

		/// <summary>
		/// Shared by all instances; each Awake takes the next slot on a 25 by 25 grid.
		/// </summary>
		private static int _instanceCounter = 0;
		private Vector3 _postitionForRootGameObject;

		protected void Awake()
		{
			_instanceCounter++;
			// Wraps once the counter passes 625, so slots are reused from then on.
			if (_instanceCounter > 25 * 25)
			{
				_instanceCounter = 0;
			}

			int yValue = _instanceCounter / 25;
			int xValue = _instanceCounter - yValue * 25;
			// Slots are 100 units apart. For example, counter 27 gives 27 / 25 = 1 and 27 - 25 =
			// 2, which places the root at (100, 200, 0).
			_postitionForRootGameObject = new Vector3(yValue * 100f, xValue * 100f, 0f);
		}

		public void Init(RenderTexture texture, GameObject objectToRender, RenderSettings settings)
		{
			Clear();
			_createdRootGameObject = new GameObject("GameObjectToUIRenderer_" + objectToRender.name);
			_createdRootGameObject.transform.position = _postitionForRootGameObject;

			GameObject cameraGameObject = new GameObject("camera");
			Camera camera = cameraGameObject.AddComponent<Camera>();
			cameraGameObject.transform.SetParent(_createdRootGameObject.transform, false);
			cameraGameObject.transform.localPosition = settings.CameraPosition;
			cameraGameObject.transform.localEulerAngles = settings.CameraRotation;
			camera.clearFlags = CameraClearFlags.SolidColor;
			// Solid gray with zero alpha, so the texture stays transparent around the object.
			camera.backgroundColor = new Color(0.5f, 0.5f, 0.5f, 0.0f);
			camera.targetTexture = texture;
			// Needs Camera.main to exist when Init runs.
			camera.fieldOfView = Camera.main.fieldOfView;
			camera.cullingMask = UnityEngine.LayerMask.GetMask(LayersHelper.LayerRenderToUI);

			GameObject objectToRenderHolder = new GameObject("objectToRenderHolder");
			objectToRenderHolder.transform.SetParent(_createdRootGameObject.transform, false);
			objectToRenderHolder.transform.localPosition = Vector3.zero;
			objectToRenderHolder.transform.localEulerAngles = settings.ObjectRotation;

			objectToRender.transform.SetParent(objectToRenderHolder.transform, false);
			objectToRender.transform.localPosition = settings.ObjectPosition;
			objectToRender.transform.localEulerAngles = Vector3.zero;

			// Moves the whole rig, rendered object included, onto the layer the camera culls to.
			LayersHelper.SetLayerRecursively(LayerMask.NameToLayer(LayersHelper.LayerRenderToUI), _createdRootGameObject);

			switch (settings.Rotation)
			{
				case RenderSettings.RotationType.FullRotate:
					{
						FullRotation rot = objectToRenderHolder.AddComponent<FullRotation>();
						rot.Init(settings.RotationPeriod);
					}
					break;

				case RenderSettings.RotationType.ZigZag:
					{
						ZigZagRotation rot = objectToRenderHolder.AddComponent<ZigZagRotation>();
						rot.Init(settings.RotationDegrees, settings.RotationPeriod);
						// Applies the first swing pose now instead of waiting for the next frame.
						rot.ForceUpdate();
					}
					break;

				case RenderSettings.RotationType.No:
					break;

				default:
					Sh.Utils.Log.Logger.Error("GameObjectToUIRenderer unknown rotation type " + settings.Rotation.ToString());
					break;
			}
		}

		protected void OnDestroy()
		{
			Clear();
		}

		/// <summary>
		/// Destroying the root also destroys the object handed to Init.
		/// </summary>
		private void Clear()
		{
			if (_createdRootGameObject != null)
			{
				UnityEngine.GameObject.Destroy(_createdRootGameObject);
				_createdRootGameObject = null;
			}
		}
	}
}

/*
 * Shows the portal on the map and mirrors the event phases. Init subscribes to the controller's
 * started, battles-ended and ended events, which switch the concrete view between battles, shop
 * and inactive states and reapply the camera-facing mode each time. Uninit must be called to
 * remove these handlers from the controller.
 */
using Sh.BattleMap;
using UnityEngine;

namespace Sh.Portal
{
	public class PortalView : MonoBehaviour
	{
		[SerializeField]
		private Vector3 _scale;

		[SerializeField]
		private ConcretePortalView _concreteView;

		private PortalController _portal;

		private FaceTowardsCamera _rotator;

		public void Init()
		{
			gameObject.transform.localScale = _scale;
			_portal = Main.Instance.Session.TravelMap.Portal;
			_portal.OnEventStarted += OnEventStarted;
			_portal.OnEventEnded += OnEventEnded;
			_portal.OnBattlesPhaseEnded += OnBattlesEnded;

			_concreteView.Init();
			_concreteView.SetInactiveState();
			UpdateRotation();
		}

		public void Uninit()
		{
			_portal.OnEventStarted -= OnEventStarted;
			_portal.OnEventEnded -= OnEventEnded;
			_portal.OnBattlesPhaseEnded -= OnBattlesEnded;

			_concreteView.Uninit();
		}

		/// <summary>
		/// Adds the FaceTowardsCamera component only once; until then UpdateRotation does nothing.
		/// </summary>
		public void SetCamera(Camera cam)
		{
			if (_rotator == null)
			{
				_rotator = gameObject.AddComponent<FaceTowardsCamera>();
			}
			_rotator.Init(cam, GetRotationType());
		}

		private void UpdateRotation()
		{
			if (_rotator != null)
			{
				_rotator.SetRotationMode(GetRotationType());
			}
		}

		/// <summary>
		/// None only when there is no concrete view; otherwise the view chooses full or
		/// vertical-only rotation.
		/// </summary>
		private FaceTowardsCamera.RotationMode GetRotationType()
		{
			FaceTowardsCamera.RotationMode mode = FaceTowardsCamera.RotationMode.None;
			if (_concreteView != null)
			{
				mode = _concreteView.ShouldFullyRotate() ? FaceTowardsCamera.RotationMode.FullRotation : FaceTowardsCamera.RotationMode.OnlyVertical;
			}
			return mode;
		}

		private void OnEventStarted()
		{
			_concreteView.SetActiveStateBattles();
			UpdateRotation();
		}

		private void OnBattlesEnded()
		{
			_concreteView.SetActiveStateShop();
			UpdateRotation();
		}

		private void OnEventEnded()
		{
			_concreteView.SetInactiveState();
			UpdateRotation();
		}
	}
}

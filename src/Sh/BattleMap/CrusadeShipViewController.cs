/*
 * Drives a ship's map visuals from one of three state objects, each answering whether the sail
 * mesh is full, whether the kraken object shows and whether the cannon animator runs. The public
 * setters swap the state. SetState applies the sail and kraken at once, but cannon changes go
 * through a coroutine that waits for the end of the frame. CannonsOn and CannonsOff return early
 * while the object is inactive, so OnEnable re-applies only the cannons from the stored state.
 */
using System.Collections;
using UnityEngine;

namespace Sh.BattleMap
{
	public class CrusadeShipViewController : MonoBehaviour
	{
		[SerializeField]
		private Animator _cannons;


		[SerializeField]
		private GameObject _kraken;


		[SerializeField]
		private MeshFilter _sail;


		[SerializeField]
		private Mesh _sailNone;


		[SerializeField]
		private Mesh _sailFull;


		/// <summary>
		/// Disabled and Active hold no data, so one instance of each serves every controller;
		/// AvailableState carries a flag and is created anew on each call.
		/// </summary>
		private static readonly IShipViewState Disabled = new DisabledState();

		private static readonly IShipViewState Active = new ActiveState();

		/// <summary>
		/// Starting as Disabled means an object enabled before any setter call runs the cannon OFF
		/// path.
		/// </summary>
		private IShipViewState _state = Disabled;

		private void OnEnable()
		{
			UpdateCannonsState(_state);
		}


		private void SetState(IShipViewState state)
		{
			_state = state;
			_sail.mesh = (_state.IsSailEnabled() ? _sailFull : _sailNone);
			_kraken.SetActive(_state.IsKrakenEnabled());
			UpdateCannonsState(_state);
		}


		public void SetActiveState()
		{
			SetState(Active);
		}


		public void SetDisabledState()
		{
			SetState(Disabled);
		}


		public void SetAvailableState(bool freeRunAvailable)
		{
			SetState(new AvailableState(freeRunAvailable));
		}


		private void UpdateCannonsState(IShipViewState state)
		{
			if (state.IsCannonsEnabled())
			{
				CannonsOn();
			}
			else
			{
				CannonsOff();
			}
		}


		private void CannonsOff()
		{
			if (!gameObject.activeInHierarchy)
			{
				return;
			}
			// Cancelling any pending start or stop makes the latest request win: SetActiveState
			// then SetDisabledState in one frame leaves only the stop coroutine running.
			StopAllCoroutines();
			StartCoroutine(StopCannonsAnimations());
		}


		private void CannonsOn()
		{
			if (!gameObject.activeInHierarchy)
			{
				return;
			}
			StopAllCoroutines();
			StartCoroutine(StartCannonsAnimations());
		}


		private IEnumerator StopCannonsAnimations()
		{
			// The object may be deactivated while waiting, so the active check is repeated after
			// every yield.
			yield return new WaitForEndOfFrame();
			if (gameObject.activeInHierarchy)
			{
				_cannons.Play("OFF");
			}
			// The animator is disabled one frame end after Play("OFF"), which gives it a frame in
			// which to evaluate OFF before it stops.
			yield return new WaitForEndOfFrame();
			if (gameObject.activeInHierarchy)
			{
				_cannons.enabled = false;
			}
		}


		private IEnumerator StartCannonsAnimations()
		{
			yield return new WaitForEndOfFrame();
			if (gameObject.activeInHierarchy)
			{
				// The stop path leaves the animator disabled, so it must be re-enabled before
				// Play("ON") has any effect.
				_cannons.enabled = true;
				_cannons.Play("ON");
			}
		}


		private interface IShipViewState
		{
			bool IsSailEnabled();

			bool IsCannonsEnabled();

			bool IsKrakenEnabled();
		}

		private class DisabledState : IShipViewState
		{
			public bool IsSailEnabled()
			{
				return false;
			}


			public bool IsCannonsEnabled()
			{
				return false;
			}


			public bool IsKrakenEnabled()
			{
				return false;
			}
		}

		private class ActiveState : IShipViewState
		{
			public bool IsSailEnabled()
			{
				return true;
			}


			public bool IsCannonsEnabled()
			{
				return true;
			}


			public bool IsKrakenEnabled()
			{
				return false;
			}
		}

		/// <summary>
		/// Sail full and cannons off; the kraken shows only when a free run is available.
		/// </summary>
		private class AvailableState : IShipViewState
		{
			private readonly bool _isFreeRunAvailable;


			public AvailableState(bool isFreeRunAvailable)
			{
				_isFreeRunAvailable = isFreeRunAvailable;
			}


			public bool IsSailEnabled()
			{
				return true;
			}


			public bool IsCannonsEnabled()
			{
				return false;
			}


			public bool IsKrakenEnabled()
			{
				return _isFreeRunAvailable;
			}
		}
	}
}

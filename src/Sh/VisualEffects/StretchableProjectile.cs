/*
 * A projectile drawn as one object stretched from emitter to target rather than flying between
 * them. Init places it at the emitter's out position, scales its x by the distance over the
 * authored length and turns its right axis toward the target. Once enabled it waits the time
 * before end, invokes the land callback and then stops. Serialize enforces the timing rules:
 * destroy time positive, end time between zero and destroy time, and a positive length.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;

namespace Sh.VisualEffects
{
	public class StretchableProjectile : EffectBase, IProjectile
	{
		[SerializeField] private float _originLength = 10;
		[SerializeField]
		private float _timeBeforeDestroy;
		[SerializeField]
		private float _timeBeforeEnd;

		private Action _landDelegate;

		public void Init(ProjectileEmitter from, IProjectileTarget to, Action landDelegate)
		{
			_landDelegate = landDelegate;

			Vector3 origin = from.OutPosition;
			Vector3 target = to.GetTargetPosition(false);

			transform.position = origin;
			// Example: a distance of 25 with _originLength 10 multiplies the current x scale by
			// 2.5.
			float scaleX = (origin - target).magnitude / _originLength;
			transform.localScale = new Vector3(transform.localScale.x * scaleX, transform.localScale.y, transform.localScale.z);
			transform.right = (target - origin).normalized;
		}

		public void SetSpeed(float speed)
		{
		}

		public override void Deserialize(BinaryReader reader)
		{
			_timeBeforeEnd = (float) reader.ReadDouble();
			_timeBeforeDestroy = (float) reader.ReadDouble();
			_originLength = (float) reader.ReadDouble();
		}

		public override void Serialize(BinaryWriter writer)
		{
			if (_timeBeforeDestroy <= 0)
			{
				throw new Exception("Time before destroy should not be 0 or less (" + gameObject.name + ")");
			}
			
			if (_timeBeforeEnd < 0)
			{
				throw new Exception("Time before end should not less than 0 (" + gameObject.name + ")");
			}

			if (_timeBeforeEnd > _timeBeforeDestroy)
			{
				throw new Exception("Time before end should be grater than timeBeforeDestroy (" + gameObject.name + ")");
			}
			
			if (_originLength <= 0)
			{
				throw new Exception("Origin length should not be 0 or less (" + gameObject.name + ")");
			}

			writer.Write((double) _timeBeforeEnd);
			writer.Write((double) _timeBeforeDestroy);
			writer.Write((double) _originLength);
		}

		protected void OnEnable()
		{
			StartCoroutine(TimedCoroutine());
		}

		/// <summary>
		/// Init must have supplied the callback before this wait ends, because _landDelegate is
		/// invoked without a null check.
		/// </summary>
		private IEnumerator TimedCoroutine()
		{
			yield return new WaitForSeconds(_timeBeforeEnd);
			_landDelegate();
			Stop();
		}

		protected override void OnDisable()
		{
			base.OnDisable();
			_landDelegate = null;
		}

		protected override float GetDestructionTime()
		{
			// The returned time is the destroy time less the end time: 3 and 1 give 2. Max keeps
			// it from going negative.
			return Mathf.Max(0, _timeBeforeDestroy - _timeBeforeEnd);
		}
	}
}

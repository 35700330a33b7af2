/*
 * Moves a projectile in a straight line at a constant speed, from the emitter's out position
 * toward a target whose position is read again every frame. It calls the landing callback once it
 * arrives. Init must run before Update, because Update reads _target. The three settings are read
 * and written as a fixed binary record.
 */
using System;
using System.IO;
using UnityEngine;

namespace Sh.VisualEffects
{
	public class BulletProjectile : EffectBase, IProjectile
	{
		[SerializeField] private float _timeBeforeDestroy;
		[SerializeField] private float _speed;
		[SerializeField] private bool _randomizePosition = true;
		
		private IProjectileTarget _target;
		private bool _landed;
		private Action _onEffectDone;

		/// <summary>
		/// This is compared against the squared distance, so landing triggers within about 0.316
		/// units (the square root of 0.1).
		/// </summary>
		private static readonly float Epsilon = 0.1f;
		
		public void Init(ProjectileEmitter from, IProjectileTarget to, Action landDelegate)
		{
			_landed = false;
			_target = to;
			_onEffectDone = landDelegate;
			transform.position = from.OutPosition;

			// The local x-axis is aimed at the target only once, so the bullet keeps this heading
			// even if the target position changes.
			transform.right = (to.GetTargetPosition(_randomizePosition) - transform.position).normalized;
		}

		public void SetSpeed(float speed)
		{
			_speed = speed;
		}
		
		protected void Update()
		{
			if (_landed)
			{
				return;
			}
			// MoveTowards never overshoots. At a speed of 10 and 0.02 s per frame, the bullet
			// moves 0.2 units per frame.
			transform.position = Vector3.MoveTowards(transform.position, _target.GetTargetPosition(_randomizePosition), 
				Time.deltaTime * _speed);

			if ((transform.position - _target.GetTargetPosition(_randomizePosition)).sqrMagnitude <= Epsilon)
			{
				OnLand();
			}
		}

		private void OnLand()
		{
			// Setting this before the callback stops Update from moving or landing again.
			_landed = true;
			if (_onEffectDone != null)
			{
				_onEffectDone();
			}
			
			Stop();
		}

		public override void Deserialize(BinaryReader reader)
		{
			// The read order must match Serialize: speed, destruction time, then the randomize
			// flag.
			_speed = (float) reader.ReadDouble();
			_timeBeforeDestroy = (float) reader.ReadDouble();
			_randomizePosition = reader.ReadBoolean();
		}
		
		public override void Serialize(BinaryWriter writer)
		{
			// A zero speed would leave the bullet in place forever, and a negative speed would
			// move it away from the target.
			if (_speed <= 0.0f)
			{
				throw new Exception("Speed of bullet cannot be 0 or less (" + gameObject.name + ")");
			}
			writer.Write((double)_speed);
			writer.Write((double)_timeBeforeDestroy);
			writer.Write(_randomizePosition);
		}

		protected override float GetDestructionTime()
		{
			return _timeBeforeDestroy;
		}

		protected override void OnDisable()
		{
			base.OnDisable();
			_onEffectDone = null;
		}
		
	}
}

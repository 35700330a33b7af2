/*
 * Plays a sequence of sub-projectiles one after another, each from the same emitter toward the
 * same target, and reports one landing when the sequence ends. Init resets the index and starts
 * the first sub-projectile. Each sub-projectile's landing calls OnLand, which advances the index
 * and either launches the next one or invokes the caller's delegate and stops. Subclasses supply
 * the sub-projectiles through CreateProjectile and HasProjectileAtIndex.
 */
using System;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.VisualEffects
{
	public abstract class AbstractCompositeProjectile : EffectBase, IProjectile
	{
		[SerializeField] protected float _timeBeforeDestroy;	
		
		private int _currentIndex = 0;
		
		private ProjectileEmitter _startPosition;
		private IProjectileTarget _target;
		private Action _landDelegate;

		private float _projectileSpeed;

		private IVisualEffect _curSubProjectileEffect = null;

		protected AbstractCompositeProjectile()
		{
		}

		public void Init(ProjectileEmitter from, IProjectileTarget to, Action landDelegate)
		{
			_currentIndex = 0;
			_startPosition = from;
			_target = to;
			_landDelegate = landDelegate;

			NextSubProjectile();
		}

		public void SetSpeed(float speed)
		{
			_projectileSpeed = speed;
		}

		protected abstract IVisualEffect CreateProjectile(int index);
		protected abstract bool HasProjectileAtIndex(int index);

		private void NextSubProjectile()
		{
			// A null result calls OnLand directly, so that slot is skipped: if index 1 is null and
			// index 2 exists, play moves on to index 2.
			_curSubProjectileEffect = CreateProjectile(_currentIndex);
			
			if (_curSubProjectileEffect == null)
			{
				// смотрим, есть ли выстрелы до которых нужно еще долететь
				OnLand();
				return;
			}
			
			// The sub-effect follows this object while in flight and is detached again in OnLand.
			_curSubProjectileEffect.SetParent(transform);

			var projectile = _curSubProjectileEffect.AsProjectile();
			projectile.Init(_startPosition, _target, OnLand);
			// A speed at or below Mathf.Epsilon, including the unset default of zero, keeps the
			// sub-projectile's own speed.
			if (_projectileSpeed > Mathf.Epsilon)
			{
				projectile.SetSpeed(_projectileSpeed);	
			}
		}

		private void OnLand()
		{
			if (_curSubProjectileEffect != null)
			{
				_curSubProjectileEffect.SetParent(null);
			}
            
			_currentIndex++;

			if (HasProjectileAtIndex(_currentIndex))
			{
				NextSubProjectile();
			}
			else
			{
				// снаряд окончательно долетел до цели
				if (_landDelegate != null)
				{
					_landDelegate();
				}
				Stop();
			}
		}

		protected override float GetDestructionTime()
		{
			return _timeBeforeDestroy;
		}
		
		protected override void OnDisable()
		{
			// Clearing the delegate means a landing that happens after disable does not reach the
			// caller.
			_landDelegate = null;

			base.OnDisable();
		}
	}
}

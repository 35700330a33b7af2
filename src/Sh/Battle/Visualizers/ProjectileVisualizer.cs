/*
 * Launches a projectile through BattleFxHelper when entered and stays incomplete until the landing
 * callback fires. On landing, the caller's delegate runs first and only then is completion
 * recorded.
 */
using System;
using Sh.VisualEffects;
using Sh.Battle.View;


namespace Sh.Battle.Visualizers
{
	internal class ProjectileVisualizer : IBattleVisualizer
	{
		private readonly ProjectileEmitter _source;

		private readonly IProjectileTarget _target;

		private readonly Action _landDelegate;

		private readonly string _projectileId;

		private readonly float _speed;

		/// <summary>
		/// Set only by OnLand, and Update does nothing, so completion depends entirely on the
		/// callback.
		/// </summary>
		private bool _landed;

		internal ProjectileVisualizer(ProjectileEmitter source, IProjectileTarget target, Action landDelegate, string projectileId, float speed)
		{
			_source = source;
			_target = target;
			_landDelegate = landDelegate;
			_projectileId = projectileId;
			_speed = speed;
		}

		public bool IsComplete()
		{
			return _landed;
		}

		public void OnEnter()
		{
			BattleFxHelper.CreateProjectile(_projectileId, _source, _target, _speed, OnLand);
		}

		/// <summary>
		/// Passed as the landing callback. _landed is set after _landDelegate, so if the delegate
		/// throws, this visualizer does not report complete.
		/// </summary>
		private void OnLand()
		{
			_landDelegate();
			_landed = true;
		}

		public void OnExit()
		{
		}

		public void Update(float dt)
		{
		}
	}
}

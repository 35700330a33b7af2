using System;
using Sh.Animations;
using Sh.Waypoints;
using UnityEngine;

namespace Sh.Units
{
	/// <summary>
	/// Walks the unit straight to one point, optionally after a delay and in a given time, then
	/// turns it the given way, stands it idle and reports the arrival once.
	/// </summary>
	public class UnitGoToPointAi : UnitMovementAI
	{
		private AnimationDirection _finalDirection;
		private float _speed = 1f;
		private float _startAfter;
		private bool _complete;

		/// <summary>
		/// With a move time the speed is chosen to arrive in that time; without one the unit walks
		/// at its usual pace.
		/// </summary>
		public void Init(Unit unit, Vector3 target, Action<Unit> onComplete, AnimationDirection finalDirection, float moveTime = -1f)
		{
			Init(unit);
			_path = new Path { points = new[] { new Point(target) { scale = unit.SkeletonAnimation.GetScale() } } };
			_movementComplete = onComplete;
			_finalDirection = finalDirection;
			_complete = false;

			var distance = (target - unit.transform.position).magnitude;
			_speed = moveTime > 0f ? distance / moveTime : 1f;
		}

		public void SetStartAfter(float delay)
		{
			_startAfter = delay;
		}

		protected override float GetSpeed()
		{
			return _speed;
		}

		private void Update()
		{
			if (_unit == null || _complete)
				return;

			if (_startAfter > 0f)
			{
				_startAfter -= Time.deltaTime;
				return;
			}

			if (!StepForward())
			{
				_complete = true;
				_unit.SkeletonAnimation.SetDirection(_finalDirection);
				PlayAnimation(AnimationData.IDLE);
				if (_movementComplete != null)
					_movementComplete(_unit);
			}
		}
	}
}

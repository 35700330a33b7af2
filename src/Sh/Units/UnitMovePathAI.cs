using System;
using Sh.Animations;
using Sh.Waypoints;

namespace Sh.Units
{
	/// <summary>
	/// Walks the unit along a path and reports its arrival once; then the unit stands idle.
	/// </summary>
	public class UnitMovePathAI : UnitMovementAI
	{
		private float _speed = 1f;
		private bool _complete;

		public void Init(Unit unit, Path path, Action<Unit> onComplete, float speed = 1f)
		{
			Init(unit);
			_path = path;
			_movementComplete = onComplete;
			_speed = speed;
			_complete = false;
		}

		protected override float GetSpeed()
		{
			return _speed;
		}

		protected override AnimationData WalkAnimation()
		{
			// Faster than the usual pace is a run.
			return _speed > 1f ? AnimationData.RUN : AnimationData.WALK;
		}

		private void Update()
		{
			if (_unit == null || _complete)
				return;

			if (!StepForward())
			{
				_complete = true;
				PlayAnimation(AnimationData.IDLE);
				if (_movementComplete != null)
					_movementComplete(_unit);
			}
		}
	}
}

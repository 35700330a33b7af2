using System;
using Sh.Animations;
using Sh.Waypoints;
using UnityEngine;

namespace Sh.Units
{
	/// <summary>
	/// What a unit on the location is doing with its feet: one such component at a time, put on by
	/// the unit's movement strategy. The base walks a path point by point at the AI's speed,
	/// facing where it goes, and takes the scale each point gives the unit.
	/// </summary>
	public abstract class UnitMovementAI : MonoBehaviour
	{
		protected Unit _unit;
		protected Path _path;
		protected Action<Unit> _movementComplete;

		private int _pointIndex;
		private AnimationData _currentAnimation;

		protected void Init(Unit unit)
		{
			_unit = unit;
			_pointIndex = 0;
			_currentAnimation = null;
		}

		/// <summary>
		/// Called before the component is destroyed to make way for another AI.
		/// </summary>
		public virtual void OnRemove()
		{
		}

		protected virtual float GetSpeed()
		{
			return 1f;
		}

		protected virtual AnimationData WalkAnimation()
		{
			return AnimationData.WALK;
		}

		/// <summary>
		/// The clip while heading to the current point: the point's own, else walking.
		/// </summary>
		protected virtual AnimationData GetAnimation()
		{
			var name = _path.points[_pointIndex].GetAnimation();
			return string.IsNullOrEmpty(name) ? WalkAnimation() : new AnimationData(name, true);
		}

		protected virtual Vector3 GetPathPointPosition(int index)
		{
			return _path.points[index].position;
		}

		protected bool IsPathFinished()
		{
			return _path == null || _pointIndex >= _path.points.Length;
		}

		/// <summary>
		/// Moves one frame along the path. False once the last point is reached, and from then on.
		/// </summary>
		protected bool StepForward()
		{
			if (IsPathFinished())
				return false;

			var target = GetPathPointPosition(_pointIndex);
			var position = _unit.transform.position;
			var step = GetSpeed() * Time.deltaTime;
			var offset = target - position;

			PlayAnimation(GetAnimation());
			if (Mathf.Abs(offset.x) > 0.01f)
				_unit.SkeletonAnimation.SetDirection(offset.x < 0 ? AnimationDirection.LEFT : AnimationDirection.RIGHT);

			if (offset.magnitude <= step)
			{
				_unit.transform.position = target;
				_unit.SkeletonAnimation.SetScale(_path.points[_pointIndex].scale);
				_pointIndex++;
				return !IsPathFinished();
			}

			_unit.transform.position = position + offset.normalized * step;
			return true;
		}

		protected void PlayAnimation(AnimationData animation)
		{
			if (_currentAnimation == animation)
				return;
			_currentAnimation = animation;
			_unit.SkeletonAnimation.SetAnimation(animation);
		}
	}
}

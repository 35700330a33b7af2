/*
 * Moves a GameObject along waypoints at a speed read each frame, blending an animation scale
 * between points and facing the horizontal direction of travel. The abstract base does the
 * stepping, and subclasses supply speed, scale, facing, walk refresh and a position offset.
 * MoverByPath forwards these to an IWalker with no offset, and it calls the completion callback
 * and removes itself once the end is reached.
 */
using System;
using System.Linq;
using Sh.Animations;
using Sh.Waypoints;
using UnityEngine;

namespace Sh.Units
{
	public abstract class AbstractMoverByPath : MonoBehaviour
	{
		protected static float Epsilon = 0.01f;

		protected Path _path;
		protected int _targetPointIndex;

		protected bool IsPathFinished()
		{
			// Finished means being within 0.01 of the last point, whichever point is currently
			// targeted.
			return (GetPathPointPosition(_path.points.Length - 1) - transform.position).magnitude < Epsilon;
		}

		protected Vector3 GetPathPointPosition(int index)
		{
			return _path.points[index].position + GetPathPositionAdjust();
		}

		protected bool StepForward()
		{
			if (_path == null || !_path.points.Any())
			{
				return false;
			}

			// Each frame's travel budget can pass several points. For example, speed 5 at
			// deltaTime 0.1 gives 0.5; with the target 0.3 away, the object arrives, keeps 0.2 and
			// moves on to the next point.
			var movementPart = Time.deltaTime * GetSpeed();
			while (movementPart > 0 && !IsPathFinished())
			{
				var targetPosition = GetPathPointPosition(_targetPointIndex);
				var delta = targetPosition - transform.position;
				var s = Mathf.Min(movementPart, delta.magnitude);
				movementPart -= s;
				transform.Translate(delta.normalized * s);
				if (_targetPointIndex > 0)
				{
					// The scale is the fraction of the current segment already covered. Segments
					// shorter than Epsilon take the target's scale directly.
					var s0 = (transform.position - GetPathPointPosition(_targetPointIndex - 1)).magnitude;
					var s1 = (GetPathPointPosition(_targetPointIndex - 1) - GetPathPointPosition(_targetPointIndex)).magnitude;
					var newScale = s1 > Epsilon
						? Mathf.Lerp(_path.points[_targetPointIndex - 1].scale, _path.points[_targetPointIndex].scale, s0 / s1)
						: _path.points[_targetPointIndex].scale;
					SetAnimationScale(newScale);
				}

				SetAnimationDirection(delta.x > 0f ? AnimationDirection.RIGHT : AnimationDirection.LEFT);
				RefreshWalkAnimation();

				if (movementPart > 0)
				{
					if (_targetPointIndex < _path.points.Length - 1)
					{
						_targetPointIndex++;
					}
					else
					{
						break;
					}
				}
			}

			var result = IsPathFinished();
			if (result)
			{
				var lastPointIndex = _path.points.Length - 1;
				// Snapping onto the last point removes the leftover error below Epsilon.
				transform.position = GetPathPointPosition(lastPointIndex);
				var newScale = _path.points[lastPointIndex].scale;
				SetAnimationScale(newScale);
			}

			// True while still moving. A null or empty path returns false.
			return !result;
		}

		protected abstract float GetSpeed();
		protected abstract void SetAnimationScale(float value);
		protected abstract void RefreshWalkAnimation();
		protected abstract void SetAnimationDirection(AnimationDirection value);
		protected abstract Vector3 GetPathPositionAdjust();
	}
	
	public class MoverByPath : AbstractMoverByPath
	{
		public interface IWalker
		{
			float GetSpeed();

			void SetAnimationScale(float value);
			void RefreshWalkAnimation();
			void SetAnimationDirection(AnimationDirection value);
		}
		private IWalker _walker;

		private Action _onComplete;

		public void Init(IWalker walker, Path path, Action onComplete)
		{
			_walker = walker;
			_path = path;
			_onComplete = onComplete;
			_targetPointIndex = 0;
			transform.position = _path.points[0].position;
		}

		private void Update()
		{
			if (StepForward())
			{
				return;
			}
			if (_onComplete != null)
			{
				_onComplete();
			}
			Destroy(this);
		}

		protected override float GetSpeed()
		{
			return _walker.GetSpeed();
		}

		protected override void SetAnimationScale(float value)
		{
			_walker.SetAnimationScale(value);
		}

		protected override void RefreshWalkAnimation()
		{
			_walker.RefreshWalkAnimation();
		}

		protected override void SetAnimationDirection(AnimationDirection value)
		{
			_walker.SetAnimationDirection(value);
		}

		protected override Vector3 GetPathPositionAdjust()
		{
			return Vector3.zero;
		}
	}
}

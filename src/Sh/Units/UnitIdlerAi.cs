using Sh.Animations;
using Sh.Rooms;
using Sh.Waypoints;
using UnityEngine;

namespace Sh.Units
{
	/// <summary>
	/// A unit with nothing to do stays in the room it is in: it stands, livened up by its fun
	/// animations, and now and then strolls to another spot of the room's floor.
	/// </summary>
	public class UnitIdlerAi : UnitMovementAI
	{
		private const float MinStandTime = 3f;
		private const float MaxStandTime = 8f;

		protected FunAnimationController _funAnimationController;
		private float _standTimeLeft;
		private bool _walking;

		public virtual void Init(Unit unit, bool fromLoad)
		{
			Init(unit);
			_funAnimationController = GetComponent<FunAnimationController>() ?? gameObject.AddComponent<FunAnimationController>();
			_standTimeLeft = Random.Range(MinStandTime, MaxStandTime);
			_walking = false;
			PlayAnimation(AnimationData.IDLE);
		}

		public override void OnRemove()
		{
			if (_funAnimationController != null)
				_funAnimationController.enabled = true;
		}

		private void Update()
		{
			if (_unit == null)
				return;

			if (_walking)
			{
				if (!StepForward())
				{
					_walking = false;
					_standTimeLeft = Random.Range(MinStandTime, MaxStandTime);
					PlayAnimation(AnimationData.IDLE);
					_funAnimationController.enabled = true;
				}
				return;
			}

			_standTimeLeft -= Time.deltaTime;
			if (_standTimeLeft > 0f)
				return;

			RoomBase room = Game.Instance.Location.Rooms.GetInPosition(_unit.transform.position);
			if (room == null || room.GetWidthInMeters() <= 2f)
			{
				_standTimeLeft = Random.Range(MinStandTime, MaxStandTime);
				return;
			}

			// A spot one unit in from either wall, on the floor the unit stands on.
			var target = _unit.transform.position;
			target.x = room.transform.position.x + Random.Range(1f, room.GetWidthInMeters() - 1f);
			Init(_unit);
			_path = new Path { points = new[] { new Point(target) { scale = _unit.SkeletonAnimation.GetScale() } } };
			_walking = true;
			_funAnimationController.enabled = false;
		}
	}
}

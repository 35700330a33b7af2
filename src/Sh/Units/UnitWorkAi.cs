using System.Linq;
using Sh.Animations;
using Sh.Rooms;
using Sh.Waypoints;
using UnityEngine;

namespace Sh.Units
{
	/// <summary>
	/// A worker goes to its place in the room along one of the room's stored paths (one a worker,
	/// in the order the workers are listed) and plays the place's animation there, facing the
	/// place's way. Loaded in, it is at its place already. A room without paths keeps its workers
	/// standing where they are.
	/// </summary>
	public class UnitWorkAi : UnitMovementAI
	{
		private RoomBase _room;
		private EndPoint _place;

		protected bool AtPlace { get; private set; }

		public void Init(WorkersContainer workplace, bool fromLoad)
		{
			Init(GetComponent<Unit>());
			_room = workplace.GetRoom();
			AtPlace = false;

			var paths = Main.Instance.PathsContainer.GetForRoom(_room);
			if (paths == null || paths.Count == 0)
			{
				PlayAnimation(AnimationData.IDLE);
				return;
			}

			int index = workplace.ToList().IndexOf(_unit);
			_path = paths[Mathf.Max(index, 0) % paths.Count];
			_place = _path.points.LastOrDefault() as EndPoint;

			if (fromLoad)
			{
				_unit.transform.position = GetPathPointPosition(_path.points.Length - 1);
				ArriveAtPlace();
			}
		}

		/// <summary>
		/// Path points are stored relative to the room, so they follow its position.
		/// </summary>
		protected override Vector3 GetPathPointPosition(int index)
		{
			return _room.transform.position + _path.points[index].position;
		}

		private void ArriveAtPlace()
		{
			AtPlace = true;
			var last = _path.points[_path.points.Length - 1];
			_unit.SkeletonAnimation.SetScale(last.scale);
			if (_place != null)
				_unit.SkeletonAnimation.SetDirection(_place.GetDirection());
			var animation = last.GetAnimation();
			PlayAnimation(string.IsNullOrEmpty(animation) ? AnimationData.IDLE : new AnimationData(animation, true));
		}

		private void Update()
		{
			if (_unit == null || _path == null || AtPlace)
				return;

			if (!StepForward())
				ArriveAtPlace();
		}
	}
}

using Sh.Battle.View;
using UnityEngine;

namespace Sh.Battle.Visualizers
{
	/// <summary>
	/// Moves the battle camera on to the next zone. Zones lie 20 apart along x, as the battle
	/// emulation lays them out, and the camera takes the emulation's camera period of 4 seconds
	/// from the turn's time, so the fight starts as it arrives. The background is told the new zone
	/// first, so its parts cover it.
	/// </summary>
	public class ChangeZoneVisualizer : IBattleVisualizer
	{
		private const float ZoneWidth = 20f;
		private const float CameraMovePeriod = 4f;

		private readonly int _zoneNum;
		private readonly float _beginTime;
		private float _time;
		private Vector3 _startPosition;
		private Vector3 _targetPosition;

		public ChangeZoneVisualizer(int zoneNum, float time)
		{
			_zoneNum = zoneNum;
			_beginTime = time;
			_time = time;
		}

		public void OnEnter()
		{
			var battleGround = Object.FindObjectOfType<BattleGroundController>();
			if (battleGround != null)
				battleGround.SetZoneNum(_zoneNum);

			_startPosition = Camera.main.transform.position;
			_targetPosition = _startPosition;
			// The camera keeps its height and distance; only x follows the zone.
			_targetPosition.x = BattleCamera.DefaultCameraPosition.x + _zoneNum * ZoneWidth;
		}

		public void Update(float dt)
		{
			_time += dt;
			Camera.main.transform.position = Vector3.Lerp(_startPosition, _targetPosition, (_time - _beginTime) / CameraMovePeriod);
		}

		public bool IsComplete()
		{
			return _time - _beginTime >= CameraMovePeriod;
		}

		public void OnExit()
		{
			Camera.main.transform.position = _targetPosition;
		}
	}
}

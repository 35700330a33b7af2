/*
 * Counts battle time advanced by the caller and reports the time left until the end time from Set,
 * clamped so it never drops below zero.
 */
using UnityEngine;

namespace Sh.Battle.DisplayController
{
	public class BattleTimer: IBattleTimer
	{
		private float _endTime;
		private float _time;

		public BattleTimer()
		{
			_time = 0f;
		}

		public void Set(float endTime)
		{
			_endTime = endTime;
		}

		public void Advance(float dt)
		{
			_time += dt;
		}

		public float GetTimeFromStart()
		{
			return _time;
		}

		public float GetLeftTime()
		{
			return Mathf.Max(0, _endTime - _time);
		}
	}
}

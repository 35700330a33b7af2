/*
 * Battle visualizer that just waits: each Update subtracts the frame delta from the given time,
 * and it reports complete once none is left.
 */
using UnityEngine;

namespace Sh.Battle.Visualizers
{
	internal class WaitVisualizer: IBattleVisualizer
	{
		internal delegate void OnCompleteDelegate();

		float leftTime;

		internal WaitVisualizer(float time)
		{
			this.leftTime = time;
		}

		public bool IsComplete()
		{
			return leftTime <= 0.0f;
		}

		public void OnEnter()
		{
		}

		public void OnExit()
		{
		}

		public void Update(float dt)
		{
			this.leftTime -= dt;
		}
	}
}

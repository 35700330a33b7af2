/*
 * Runs several visualizers side by side and counts as complete only when every child still listed
 * is complete, which is true at once for an empty list.
 */
using System.Collections.Generic;

namespace Sh.Battle.Visualizers
{
	public class SpawnVisualizer : IBattleVisualizer
	{
		private readonly List<IBattleVisualizer> _visualizers;

		internal SpawnVisualizer()
		{
			_visualizers = new List<IBattleVisualizer>();
		}

		public void Add(IBattleVisualizer visualizer)
		{
			_visualizers.Add(visualizer);
		}

		public bool IsComplete()
		{
			foreach (var visualizer in _visualizers)
			{
				if (!visualizer.IsComplete())
				{
					return false;
				}
			}

			return true;
		}

		public void OnEnter()
		{
			foreach (var visualizer in _visualizers)
			{
				visualizer.OnEnter();
			}
		}

		public void OnExit()
		{
			foreach (var visualizer in _visualizers)
			{
				visualizer.OnExit();
			}
		}

		/// <summary>
		/// Completed children are exited and removed here, and i is stepped back so the next child
		/// is not skipped. OnExit later reaches only the children still listed.
		/// </summary>
		public void Update(float dt)
		{
			for (var i = 0; i < _visualizers.Count; i++)
			{
				var visualizer = _visualizers[i];
				if (!visualizer.IsComplete())
				{
					visualizer.Update(dt);
				}

				if (visualizer.IsComplete())
				{
					visualizer.OnExit();
					_visualizers.RemoveAt(i);
					i--;
				}
			}
		}
	}
}

/*
 * Holds the turn visualizers currently playing: AddTurn creates and enters one, Update advances
 * each and removes finished ones after OnExit, and nothing advances while any visualizer waits for
 * an action. IsComplete is true once none remain.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Battle.Visualizers;
using Sh.ServerInteraction;

namespace Sh.Battle.DisplayController
{
	public class BattleTurnsVisualizer
	{
		private readonly VisualizersFactory _visualizersFactory;
		private readonly List<TurnVisualizer> _currentVisualizers;

		public BattleTurnsVisualizer(VisualizersFactory visualizersFactory)
		{
			_currentVisualizers = new List<TurnVisualizer>();
			_visualizersFactory = visualizersFactory;
		}

		public bool IsComplete()
		{
			return _currentVisualizers.Count == 0;
		}

		public void Update(float dt)
		{
			if (Paused())
				return;

			for (var i = 0; i < _currentVisualizers.Count; i++)
			{
				var turnVisualizer = _currentVisualizers[i];

				turnVisualizer.Update(dt);

				if (turnVisualizer.IsComplete())
				{
					turnVisualizer.OnExit();
					_currentVisualizers.RemoveAt(i);
					// Steps back so the element shifted into slot i is not skipped.
					i--;
				}
			}
		}

		public bool Paused()
		{
			return _currentVisualizers.Any(turnVisualizer => turnVisualizer.IsWaitingForAction());
		}

		public void AddTurn(ObjectTurn turn)
		{
			var visualizer = _visualizersFactory.CreateForTurn(turn);
			visualizer.OnEnter();
			_currentVisualizers.Add(visualizer);
		}
	}
}

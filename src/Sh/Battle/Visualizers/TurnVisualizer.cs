/*
 * Wraps the visualizer that the factory builds for one turn's action together with a
 * WaitVisualizer set to MaxTurnSeconds. Both are entered, updated and exited together. Once the
 * wait reports complete, the turn counts as finished whatever state the action is in, and an error
 * is logged.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Utils.Log;

namespace Sh.Battle.Visualizers
{
	public class TurnVisualizer : IBattleVisualizer
	{
		private const float MaxTurnSeconds = 15f;

		private readonly List<IBattleVisualizer> _visualizers;
		private readonly WaitVisualizer _waitVisualizer;
		private readonly ObjectTurn _turn;

		public TurnVisualizer(ObjectTurn turn, VisualizersFactory factory)
		{
			_turn = turn;
			_visualizers = new List<IBattleVisualizer>();

			_waitVisualizer = new WaitVisualizer(MaxTurnSeconds);
			_visualizers.Add(factory.CreateForAction(turn.Action, turn));
		}

		public bool IsComplete()
		{
			// Logs on every call made after the wait has completed.
			if (_waitVisualizer.IsComplete())
			{
				Logger.Error($"Turn critically ended: {_turn.Action.Type} Id: {_turn.ObjectId}");
				return true;
			}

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
			_waitVisualizer.OnEnter();
			foreach (var visualizer in _visualizers)
			{
				visualizer.OnEnter();
			}
		}

		public void OnExit()
		{
			_waitVisualizer.OnExit();
			foreach (var visualizer in _visualizers)
			{
				visualizer.OnExit();
			}

			_visualizers.Clear();
		}

		public void Update(float dt)
		{
			_waitVisualizer.Update(dt);
			foreach (var visualizer in _visualizers)
			{
				visualizer.Update(dt);
			}
		}

		/// <summary>
		/// Reports the IsWaiting flag of the first WaitActionVisualizer in the list, or false if
		/// there is none. After OnExit clears the list it is always false.
		/// </summary>
		public bool IsWaitingForAction()
		{
			foreach (var visualizer in _visualizers)
			{
				if (visualizer is WaitActionVisualizer waitActionVisualizer)
				{
					return waitActionVisualizer.IsWaiting;
				}
			}
			return false;
		}
	}
}

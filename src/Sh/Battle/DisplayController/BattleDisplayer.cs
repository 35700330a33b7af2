using System.Collections.Generic;
using Sh.Battle.Visualizers;
using Sh.ServerInteraction;

namespace Sh.Battle.DisplayController
{
	/// <summary>
	/// Plays a battle's turns in the scene: each turn starts once the battle timer reaches its
	/// time, and the timer runs with the frames. While a turn waits for the player's action, time,
	/// turns and the battle source all stand still. Subclasses say where the turns come from and
	/// how the battle is finalized.
	/// </summary>
	public abstract class BattleDisplayer
	{
		private readonly BattleTurnsVisualizer _turnsVisualizer;
		private readonly List<ObjectTurn> _pendingTurns = new List<ObjectTurn>();

		protected readonly BattleTimer _timer;

		protected BattleDisplayer(VisualizersFactory visualizersFactory, BattleTimer timer)
		{
			_turnsVisualizer = new BattleTurnsVisualizer(visualizersFactory);
			_timer = timer;
		}

		protected abstract void InnerFixedUpdate(float dt);

		protected abstract bool InnerIsComplete();

		protected abstract BattleFinalizer InnerCreateBattleFinalizer();

		/// <summary>
		/// Turns are kept in time order; turns of the same time keep the order they came in.
		/// </summary>
		protected void AddTurn(ObjectTurn turn)
		{
			int index = _pendingTurns.Count;
			while (index > 0 && _pendingTurns[index - 1].Time > turn.Time)
				index--;
			_pendingTurns.Insert(index, turn);
		}

		public void FixedUpdate(float dt)
		{
			if (_turnsVisualizer.Paused())
				return;

			InnerFixedUpdate(dt);
		}

		public void Update(float dt)
		{
			if (!_turnsVisualizer.Paused())
			{
				_timer.Advance(dt);

				float time = _timer.GetTimeFromStart();
				while (_pendingTurns.Count > 0 && _pendingTurns[0].Time <= time)
				{
					var turn = _pendingTurns[0];
					_pendingTurns.RemoveAt(0);
					_turnsVisualizer.AddTurn(turn);
				}
			}

			_turnsVisualizer.Update(dt);
		}

		/// <summary>
		/// Complete once the source has no more turns to give and every turn has been shown.
		/// </summary>
		public bool IsComplete()
		{
			return InnerIsComplete() && _pendingTurns.Count == 0 && _turnsVisualizer.IsComplete();
		}

		public BattleFinalizer CreateBattleFinalizer()
		{
			return InnerCreateBattleFinalizer();
		}
	}
}

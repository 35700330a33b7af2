using Sh.Battle.Visualizers;
using Sh.ServerInteraction;

namespace Sh.Battle.DisplayController
{
	/// <summary>
	/// Displayer for a battle whose result is known already (a precalculated battle or a replay):
	/// it plays the result's turns and finalizes with that result.
	/// </summary>
	public class AlreadyCalculatedBattleDisplayer : BattleDisplayer
	{
		public AlreadyCalculatedBattleDisplayer(VisualizersFactory visualizersFactory, BattleTimer timer, BattleResult battleResult)
			: base(visualizersFactory, timer)
		{
			foreach (var turn in battleResult.TurnsList)
				AddTurn(turn);
		}

		protected override void InnerFixedUpdate(float dt)
		{
		}

		protected override bool InnerIsComplete()
		{
			return true;
		}

		protected override BattleFinalizer InnerCreateBattleFinalizer()
		{
			return new BattleFinalizer.WithReadyResult();
		}
	}
}

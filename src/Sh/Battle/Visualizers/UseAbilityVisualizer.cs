/*
 * Shows an ability use by handing the caster a SpawnVisualizer to fill with sub-visualizers. Every
 * lifecycle call is then forwarded to that container, so completion, updates and exit all come
 * from it.
 */
namespace Sh.Battle.Visualizers
{
	internal class UseAbilityVisualizer : IBattleVisualizer
    {
		private readonly BattleUnitAbility _ability;

		private readonly IVisualizerTarget _target;

		private readonly IVisualizedBattleObject _caster;

		private readonly BattleController _battleController;

		private readonly SpawnVisualizer _subVisualizers;

		internal UseAbilityVisualizer(BattleUnitAbility ability, IVisualizedBattleObject caster, IVisualizerTarget target, BattleController battleController)
		{
			_subVisualizers = new SpawnVisualizer();
			_ability = ability;
			_caster = caster;
			_target = target;
			_battleController = battleController;
		}

		public bool IsComplete()
		{
			return _subVisualizers.IsComplete();
		}

		public void OnEnter()
		{
			// The caster receives the container before _subVisualizers.OnEnter runs, so anything
			// the caster adds is in place when the container is entered.
			_caster.VisualizeAbilityUse(_target, _ability, _battleController, _subVisualizers);
			_subVisualizers.OnEnter();
		}

		public void OnExit()
		{
			_subVisualizers.OnExit();
		}

		public void Update(float dt)
		{
			_subVisualizers.Update(dt);
		}
	}
}

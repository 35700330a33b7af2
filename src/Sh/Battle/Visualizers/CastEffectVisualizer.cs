using Sh.Battle.View;

namespace Sh.Battle.Visualizers
{
	/// <summary>
	/// Shows the ability's cast effect on its caster when the caster starts using it; an ability
	/// without a cast effect shows nothing. A caster that is no effect target itself, such as a
	/// defence, gets the effect at the point its projectiles leave from. Complete at once.
	/// </summary>
	public class CastEffectVisualizer : IBattleVisualizer
	{
		private readonly IVisualizedBattleObject _caster;
		private readonly BattleController _controller;
		private readonly BattleUnitAbility _ability;

		public CastEffectVisualizer(IVisualizedBattleObject caster, BattleController controller, BattleUnitAbility ability)
		{
			_caster = caster;
			_controller = controller;
			_ability = ability;
		}

		public void OnEnter()
		{
			var prefabName = _ability.Ability.CastEffectPrefab;
			if (string.IsNullOrEmpty(prefabName))
				return;

			var target = _caster as IVisualizerTarget;
			if (target == null)
			{
				var emitter = _caster.CreateProjectileEmitter(_ability.Ability);
				target = new PointTarget(emitter.OutPosition, _controller.GetEffectsParent());
			}
			BattleFxHelper.ShowEffectOnTarget(target, prefabName, true);
		}

		public void Update(float dt)
		{
		}

		public bool IsComplete()
		{
			return true;
		}

		public void OnExit()
		{
		}
	}
}

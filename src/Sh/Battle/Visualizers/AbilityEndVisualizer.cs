/*
 * Handles the end of an ability on a target in a single step: OnEnter stops and removes the effect
 * stored under the ability instance id, and shows the weapon again after a disarm. IsComplete is
 * always true, so no work runs between enter and exit.
 */
using Sh.VisualEffects;
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.Battle.Visualizers
{
    public class AbilityEndVisualizer : IBattleVisualizer
    {
        private readonly IVisualizerTarget _target;
        private readonly Sh.ServerInteraction.AbilityResultEndAction _action;
        private readonly BattleUnitAbility _ability;

        public AbilityEndVisualizer(BattleUnitAbility ability, IVisualizerTarget target, Sh.ServerInteraction.AbilityResultEndAction action)
        {
            _ability = ability;
            _target = target;
            _action = action;
        }

        public void OnEnter()
        {
            var collection = _target.GetEffectsCollection();
            var effect = collection.TryGetEffect(_action.AbilityInstanceId);
            if (effect != null)
            {
                effect.Stop();
                collection.Remove(_action.AbilityInstanceId);
            }

            // With a null ability only the effect cleanup above takes place; the weapon is
            // restored for DISARM alone.
            if (_ability != null && _ability.Ability.Type == Sh.Settings.Ability.Types.Type.DISARM)
            {
                (_target as BattleUnit).ShowWeapon = true;
            }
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

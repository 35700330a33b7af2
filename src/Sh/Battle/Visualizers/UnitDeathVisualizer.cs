/*
 * Finishes a battle unit when entered. Any remaining health is drained to zero, Die is called, and
 * every visual effect found under the unit is stopped. It completes at once and releases the unit
 * on exit.
 */
using Sh.VisualEffects;

namespace Sh.Battle.Visualizers
{
    internal class UnitDeathVisualizer : IBattleVisualizer
    {
        private BattleUnit _unit;

        internal UnitDeathVisualizer(BattleUnit unit)
        {
            _unit = unit;
        }

        public void Update(float dt)
        {
        }

        public bool IsComplete()
        {
            return true;
        }

        public void OnEnter()
        {
            int curHp = _unit.Health;
            // Only positive health is drained. For example, Health 7 becomes ChangeHealth(-7);
            // zero or negative health is left as it is before Die.
            if (curHp > 0)
            {
                _unit.ChangeHealth(-curHp);
            }
            _unit.Die();

            IVisualEffect[] effects = _unit.GetComponentsInChildren<IVisualEffect>();
            foreach (IVisualEffect visualEffect in effects)
            {
                visualEffect.Stop();
            }
        }

        public void OnExit()
        {
            _unit = null;
        }
    }
}

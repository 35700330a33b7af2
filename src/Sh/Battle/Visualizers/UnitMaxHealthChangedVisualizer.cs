/*
 * Applies a maximum health value to a battle unit when entered and completes at once. The value is
 * copied at construction, and the unit reference is cleared on exit, so OnEnter must come first.
 */
namespace Sh.Battle.Visualizers
{
    internal class UnitMaxHealthChangedVisualizer : IBattleVisualizer
    {
        private BattleUnit _unit;
        private readonly int _maxHealth;

        public UnitMaxHealthChangedVisualizer(BattleUnit unit, int maxHealth)
        {
            _unit = unit;
            _maxHealth = maxHealth;
        }
        
        public void OnEnter()
        {
            _unit.SetMaxHealth(_maxHealth);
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
            _unit = null; 
        }
    }
}

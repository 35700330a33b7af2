/*
 * Hides a battle unit when entered and completes immediately. It drops the unit reference on exit,
 * so it must be entered before exiting.
 */
namespace Sh.Battle.Visualizers
{
    internal class UnitDestroyVisualizer : IBattleVisualizer
    {
        private BattleUnit _unit;

        internal UnitDestroyVisualizer(BattleUnit unit)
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
            _unit.Hide();
        }

        public void OnExit()
        {
            _unit = null;
        }
    }
}

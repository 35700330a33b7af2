/*
 * Power calculator for a BattleUnit; each CreateDataProvider call builds a new
 * BattleUnitPowerDataProvider from the stored unit and battle data provider.
 */
using Sh.ServerInteraction;

namespace Sh.Units.Power
{
    public class BattleUnitPowerCalculator : PowerCalculator
    {
        private readonly BattleUnit _unit;

        public BattleUnitPowerCalculator(BattleUnit unit, IBattleDataProvider provider)
            : base(provider)
        {
            _unit = unit;
        }

        protected override PowerDataProvider CreateDataProvider()
        {
            return new BattleUnitPowerDataProvider(_unit, _battleDataProvider);
        }
    }
}

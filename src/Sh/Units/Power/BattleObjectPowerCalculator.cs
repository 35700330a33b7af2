/*
 * Power calculator for a battle object given as a BattleUnit; its data provider is built from that
 * unit and the shared battle data.
 */
using Sh.ServerInteraction;

namespace Sh.Units.Power
{
    public class BattleObjectPowerCalculator : PowerCalculator
    {
        private readonly BattleUnit _unit;

        public BattleObjectPowerCalculator(BattleUnit unit, IBattleDataProvider provider)
            : base(provider)
        {
            _unit = unit;
        }

        protected override PowerDataProvider CreateDataProvider()
        {
            return new BattleObjectPowerDataProvider(_unit, _battleDataProvider);
        }
    }
}

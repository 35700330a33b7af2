/*
 * Adds one attacker with a setting of 5002, and ExecuteTest reports failure with a fixed message
 * the first time it runs.
 */
using Sh.Settings;

namespace BattleTest
{
    internal class TriggerMinDependedValueTest : BattleTestCase
    {
        public TriggerMinDependedValueTest()
        {
        }

        protected override void SetTestDescription()
        {
            TestDescription = "Здесь описание теста";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.ATTACKER, "FIGHTER/100", "5002", string.Empty);
        }

        protected override void ExecuteTest()
        {
            Finish(false, "здесь пишем почему тест провалился");
        }
    }
}

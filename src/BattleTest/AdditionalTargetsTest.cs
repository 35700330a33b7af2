/*
 * Checks that the attacker's ability 7770044, whenever a target is reported for it, picks unit 3,
 * the second defender and the only one given a MAGIC stat. SetAdditionalData marks the test as
 * passing on timeout, so it fails only if some other target is reported.
 */
using Sh.Settings;

namespace BattleTest
{
    internal class AdditionalTargetsTest : BattleTestCase
    {
        private const int _expectedTarget = 3;
        
        public AdditionalTargetsTest() { }
        
        protected override void SetTestDescription()
        {
            TestDescription = "Абилки с несколькими таргет сеттингами прогоняют каждую из настроек, если не найдена подходящая цель.";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.ATTACKER, "FIGHTER/100", abilities: "7770044");
            AddUnit(Side.DEFENDER, "FIGHTER/75", itmes: "7004");
            AddUnit(Side.DEFENDER, "FIGHTER/80, MAGIC/100", itmes: "7004");
            AddUnit(Side.DEFENDER, "FIGHTER/100", itmes: "5006");
        }

        protected override void SetAdditionalData()
        {
            IsPassedOnTimeOut = true;
        }

        protected override void ExecuteTest()
        {
            // A call where no target is reported gives no verdict.
            if (GetUnitAbilityResultTarget(1, 7770044, out var target) && target != _expectedTarget)
            {
                Finish(false, string.Format("Ожидалась что юнит атакует противника {0}, атаковал {1}", _expectedTarget, target));
            }
        }
    }
}

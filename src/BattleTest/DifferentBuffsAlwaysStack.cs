/*
 * Checks that four different buff abilities cast by unit 1 all stay on it and raise its physical
 * armour. SetAdditionalData reads unit 1's armour when it runs and scales it by 1.085 twice to get
 * a minimum. After battle time 10, the first ExecuteTest call passes only if unit 1 carries
 * exactly 4 abilities and at least that much armour.
 */
using Sh.Settings;

namespace BattleTest
{
    internal class DifferentBuffsAlwaysStack : BattleTestCase
    {
        private double _unitExpectedArmor;
        private double _expectedValueModifier = 1.085;
        
        private const int _expectedBuffCount = 4;
        
        public DifferentBuffsAlwaysStack() { }

        protected override void SetTestDescription()
        {
            TestDescription = "Баффы с разными id накладываются и стакаются";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.ATTACKER, "FIGHTER/100", abilities: "7770001,7770002,7770003,7770004");
            AddUnit(Side.DEFENDER, "FIGHTER/100");
        }

        protected override void SetAdditionalData()
        {
            // Example: a starting armour of 100 gives 100 × 1.085 = 108.5, then 108.5 × 1.085 =
            // 117.7225 as the bound.
            _unitExpectedArmor = GetUnitFullStat(1, UnitStat.PHYSICAL_ARMOR);
            _unitExpectedArmor *= _expectedValueModifier;
            _unitExpectedArmor *= _expectedValueModifier;
        }

        protected override void ExecuteTest()
        {
            if (GetBattleTime() > 10.0f)
            {
                if (GetAbilitiesOnUnit(1).Count == _expectedBuffCount)
                {
                    // A lower bound, not an exact value, so armour above the bound also passes.
                    if (GetUnitFullStat(1, UnitStat.PHYSICAL_ARMOR) >= _unitExpectedArmor)
                    {
                        Finish(true);
                    }
                    else
                    {
                        Finish(false, string.Format("Верное количество баффов, но ожидалось: текущая броня {0} >= расчётной {1}",
                            GetUnitFullStat(1, UnitStat.PHYSICAL_ARMOR), _unitExpectedArmor));
                    }
                }
                else
                {
                    Finish(false, string.Format("Баффов на цели: {0}, ожидаемый результат {1}",
                        GetAbilitiesOnUnit(1).Count, _expectedBuffCount));
                }
            }
        }
    }
}

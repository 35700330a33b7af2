/*
 * Battle test in which an attacker with four ability ids faces one defender. After 10 seconds of
 * battle, unit 1 must carry exactly four abilities and have physical armor at least as high as the
 * baseline captured in SetAdditionalData.
 */
using BattleTest;
using Sh.Settings;

namespace BattleTest
{
    class TestAbility_Buff_WithDifferentIdStack : BattleTestCase
    {
        const int _expectedBuffCount = 4;
        private double _unitExpectedArmor;
        private double _expectedValueModifier = 1.085;

        protected override void SetTestDescription()
        {
            TestDescription = "Баффы с разными id накладываются и стакаются";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(side: Side.SIDE_ATTACKER, 
                stat: "FIGHTER/100",
                itmes: string.Empty,
                abilities: "7770001,7770002,7770003,7770004");
            AddUnit(Side.SIDE_DEFENDER, "FIGHTER/100");
        }

        protected override void SetAdditionalData()
        {
            // The baseline is unit 1's current armor scaled twice by 1.085: for example, 200 armor
            // gives 200 × 1.085 × 1.085 = 235.445.
            _unitExpectedArmor = GetUnitFullStat(1, UnitStat.PHYSICAL_ARMOR);
            _unitExpectedArmor *= _expectedValueModifier;
            _unitExpectedArmor *= _expectedValueModifier;
        }

        protected override void ExecuteTest()
        {
            if (GetBattleTime() > 10)
    		{
                // _expectedBuffCount appears only in the failure message; the check itself
                // compares with the literal 4.
                if (GetAbilitiesOnUnit(1).Count == 4)
                {
                    if (GetUnitFullStat(1, UnitStat.PHYSICAL_ARMOR) >= _unitExpectedArmor)
                    {
                        Finish(true);
                    }
                    else
                    {
                        Finish(false, $"Верное количество баффов, но ожидалось: текущая броня {_unitExpectedArmor} >= расчётной {GetUnitFullStat(1, UnitStat.PHYSICAL_ARMOR)}");
                    }
                }
                else
                {
                    Finish(false, $"Баффов на цели: {GetAbilitiesOnUnit(1).Count}, ожидаемый результат {_expectedBuffCount}");
                }
            }
        }
    }
}

/*
 * Checks that abilities 7770071 on unit 1 and 7770072 on unit 2 are never applied less than one
 * second apart. CheckAbilityUse keeps each unit's last cast time and fails the test on a shorter
 * gap. The test passes once 15 seconds have passed and both units have cast at least once.
 */
using Sh.ServerInteraction;
using Sh.Settings;

namespace BattleTest
{
    internal class ZeroCooldownTest : BattleTestCase
    {
        private double _ability1CastTime;
        private double _ability2CastTime;

        public ZeroCooldownTest()
        {
        }

        protected override void SetTestDescription()
        {
            TestDescription = "Абилки с настроенным кд 0 должны кастоваться не чаще чем раз в 1 сек.";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "7770071");
            AddUnit(Side.DEFENDER, "FIGHTER/100", string.Empty, "7770072");
        }

        protected override void ExecuteTest()
        {
            CheckAbilityUse(1, 7770071);
            CheckAbilityUse(2, 7770072);
            // A unit that never casts keeps a time of zero, so the test does not pass here and
            // runs on until timeout.
            if (GetBattleTime() >= 15.0d && _ability1CastTime != 0 && _ability2CastTime != 0)
            {
                Finish(true);
            }
        }

        /// <summary>
        /// Only unit ids 1 and 2 are expected. Any id other than 1 goes to the unit 2 branch and
        /// shares its recorded time.
        /// </summary>
        private void CheckAbilityUse(int unitId, int abilityId)
        {
            if (UnitAppliedAbility(unitId, abilityId))
            {
                if (unitId == 1)
                {
                    // Zero marks that no cast has happened yet, so the first cast only records its
                    // time.
                    if (_ability1CastTime == 0)
                    {
                        _ability1CastTime = GetBattleTime();
                        return;
                    }
                    // Each gap is measured from the previous cast, because the recorded time is
                    // updated after every cast. For example, a first cast at 2.0 followed by another at 2.5 fails.
                    if ((GetBattleTime() - _ability1CastTime) < 1)
                    {
                        Finish(false);
                    }
                    _ability1CastTime = GetBattleTime();
                } else
                {
                    if (_ability2CastTime == 0)
                    {
                        _ability2CastTime = GetBattleTime();
                        return;
                    }
                    // Applies the same one-second gap rule as for unit 1, measured against unit
                    // 2's own last cast.
                    if ((GetBattleTime() - _ability2CastTime) < 1)
                    {
                        Finish(false);
                    }
                    _ability2CastTime = GetBattleTime();
                }
            }

        }
    }
}

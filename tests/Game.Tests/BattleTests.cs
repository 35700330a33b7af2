using System.Collections.Generic;
using System.IO;
using BattleEmulation;
using Google.ProtocolBuffers;
using Sh;
using Sh.ServerInteraction;
using Sh.Settings;
using Xunit;
using Ability = Sh.Settings.Ability;
using BattleObject = Sh.ServerInteraction.BattleObject;
using BattleUnit = Sh.ServerInteraction.BattleUnit;
using UnitStatValue = Sh.Settings.UnitStatValue;

namespace Game.Tests
{
    /// <summary>
    /// Battles built from settings messages and run by BattleCalculator to their end, the way the
    /// client computes a battle: the settings go through the data helpers that BattleDataProvider
    /// joins, and the initial state is prepared by InitBattleCalculator.
    /// </summary>
    public class BattleTests
    {
        const int MeleeAttackId = 1;

        static Ability MeleeAttack()
        {
            var ability = new Ability(MeleeAttackId, Ability.Types.Type.DEFAULT_ATTACK, 0, 1f, null, 1.5f, null, 1f, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null);
            ability.SetExtension(DefaultAttackAbility.Ext, new DefaultAttackAbility(null, null, null, null, null));
            return ability;
        }

        /// <summary>
        /// The settings the data helpers read, written the way the settings file holds them: one
        /// length-delimited field per message, under the helper's field number.
        /// </summary>
        static BattleDataProvider CreateDataProvider(params Ability[] abilities)
        {
            var stream = new MemoryStream();
            var output = CodedOutputStream.CreateInstance(stream);
            output.WriteMessage(130, new Sh.Settings.BattleSettings(180f, null));
            foreach (var ability in abilities)
                output.WriteMessage(258, ability);
            output.Flush();

            var reader = new LazyCodedInputStreamReader(stream.ToArray());
            var battleData = new DataHelperBattle();
            var abilityData = new DataHelperAbility();
            var statData = new DataHelperStat();
            battleData.SetDataReader(reader);
            abilityData.SetDataReader(reader);
            statData.SetDataReader(reader);
            return new BattleDataProvider(battleData, abilityData, new DataHelperDefence(), new DataHelperEquipment(),
                statData, new DataHelperGemstones(), new DataHelperRunes(), new Sh.Data.DataHelperHeroes());
        }

        static BattleObject Unit(int id, Side side, int health, int armor, int damage)
        {
            var stats = new List<UnitStatValue>
            {
                new UnitStatValue(UnitStat.HEALTH, health),
                new UnitStatValue(UnitStat.PHYSICAL_ARMOR, armor),
            };
            var unit = new BattleUnit(Sex.MALE, null, 1f, stats, stats, null, null, "unit" + id, null, null, null, null, id,
                null, BattleUnit.Types.Type.UNIT, null, null, null);

            var attackEntry = new AbilityEntry(MeleeAttackId, null, null, null);
            attackEntry.SetExtension(DefaultAttackAbilityEntry.Ext, new DefaultAttackAbilityEntry(
                new List<VariableDamage> { new VariableDamage(DamageType.PHYSICAL, new IntRange(damage, damage), null) }, null));
            var attack = new BattleObject.Types.ObjectAbility(1, attackEntry, null, null, null, null);

            return new BattleObject(id, side, new List<BattleObject.Types.ObjectAbility> { attack }, 0, null, null, null,
                unit, null, null);
        }

        static BattleCalculator RunToEnd(BattleDataProvider data, params BattleObject[] objects)
        {
            var initialState = new BattleInitialState(BattleType.PVE_BATTLE_TYPE, null, null, null, objects, null, 1, null,
                null, null, null, null, null, null, null, null);
            var calculator = BattleCalculator.InitBattleCalculator(initialState, data, null);
            calculator.BeginBattle();
            for (int frame = 0; frame < 20 * 600 && calculator.BattleInProgress(); frame++)
                calculator.Process();
            return calculator;
        }

        static int DamageTakenBy(BattleCalculator calculator, int unitId)
        {
            int total = 0;
            foreach (var turn in calculator.BattleTurns.GetList())
            {
                var result = turn.Action.GetExtension(AbilityResultAction.Ext);
                if (result == null || result.TargetId != unitId || result.Result != AbilityResultAction.Types.Result.HIT)
                    continue;
                foreach (var damage in result.DamagesList)
                    total += damage.Value;
            }
            return total;
        }

        [Fact]
        public void StrongerAttackerWinsTheBattle()
        {
            var data = CreateDataProvider(MeleeAttack());
            var calculator = RunToEnd(data,
                Unit(1, Side.SIDE_ATTACKER, 500, 0, 50),
                Unit(2, Side.SIDE_DEFENDER, 100, 0, 5));

            Assert.False(calculator.BattleInProgress());
            Assert.Equal(BattleResultType.WIN, calculator.GetBattleResult().Result);
        }

        [Fact]
        public void ArmourReducesTheDamageOfAHit()
        {
            var data = CreateDataProvider(MeleeAttack());
            var bare = RunToEnd(data, Unit(1, Side.SIDE_ATTACKER, 500, 0, 40), Unit(2, Side.SIDE_DEFENDER, 100000, 0, 1));
            var armoured = RunToEnd(data, Unit(1, Side.SIDE_ATTACKER, 500, 0, 40), Unit(2, Side.SIDE_DEFENDER, 100000, 500, 1));

            Assert.True(DamageTakenBy(armoured, 2) < DamageTakenBy(bare, 2));
        }
    }
}

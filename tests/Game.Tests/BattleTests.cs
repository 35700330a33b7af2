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
        const int MeleeTierId = 1;
        const int FighterLevel = 1;
        const int AntiArmour = 10;
        const int ShieldId = 2;
        const int SummonId = 3;
        const int MobId = 50;

        static Ability MeleeAttack()
        {
            // The nearest enemy is the target, as the targeting helper's own default attack target.
            var nearestEnemy = new TargetSettings(false, TargetType.DISTANCE, TargetTypeTeam.ENEMY, TargetTypeGrade.LEAST);
            var ability = new Ability(MeleeAttackId, Ability.Types.Type.DEFAULT_ATTACK, 0, 1f,
                new List<TargetSettings> { nearestEnemy }, 1.5f, null, 1f, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null);
            ability.SetExtension(DefaultAttackAbility.Ext, new DefaultAttackAbility(null, null, null, null, null));
            return ability;
        }

        /// <summary>
        /// A shield the unit puts on itself first thing (its priority is above the attack's), for
        /// the whole battle.
        /// </summary>
        static Ability Shield()
        {
            var self = new TargetSettings(true, TargetType.DISTANCE, TargetTypeTeam.TEAMMATES, TargetTypeGrade.LEAST);
            var ability = new Ability(ShieldId, Ability.Types.Type.SHIELD, 10, 1f, new List<TargetSettings> { self }, 100f, null,
                1000f, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null);
            ability.SetExtension(ShieldAbility.Ext, new ShieldAbility(null, 1000f, null));
            return ability;
        }

        /// <summary>
        /// A summoning the unit casts on itself, once: its mob comes up beside it.
        /// </summary>
        static Ability Summon()
        {
            var self = new TargetSettings(true, TargetType.DISTANCE, TargetTypeTeam.TEAMMATES, TargetTypeGrade.LEAST);
            var ability = new Ability(SummonId, Ability.Types.Type.SUMMON, 10, 1f, new List<TargetSettings> { self }, 100f, null,
                1000f, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null);
            ability.SetExtension(SummonAbility.Ext, new SummonAbility(3f, null, null));
            return ability;
        }

        static AbilityEntry ShieldEntry(int absorbedPhysicalDamage)
        {
            var entry = new AbilityEntry(ShieldId, null, null, null);
            entry.SetExtension(ShieldAbilityEntry.Ext, new ShieldAbilityEntry(new List<DamageValueModifier>
            {
                new DamageValueModifier(DamageType.PHYSICAL, new ValueModifier(absorbedPhysicalDamage, null, null, null, null)),
            }));
            return entry;
        }

        /// <summary>
        /// The settings the data helpers read, written the way the settings file holds them: one
        /// length-delimited field per message under the tag the helper reads (tag 130 is field 16,
        /// tag 258 is field 32, and so on): a description for every stat, what a fighter level
        /// gives, the battle duration, the abilities and the weapon tier.
        /// </summary>
        static BattleDataProvider CreateDataProvider(params Ability[] abilities)
        {
            var stream = new MemoryStream();
            var output = CodedOutputStream.CreateInstance(stream);
            foreach (UnitStat stat in System.Enum.GetValues(typeof(UnitStat)))
                output.WriteMessage(42 >> 3, new UnitStatDescription(stat, stat.ToString(), 0f, null, null, null, null, null));
            output.WriteMessage(130 >> 3, new Sh.Settings.BattleSettings(180f, null));
            // A fighter of level 1 gets anti-armour 10: armour up to that lets a hit through whole.
            var fighterLevel = new HiddenStatsSettings.Types.HiddenStatValues(FighterLevel, 0, null, null,
                new List<UnitStatValue> { new UnitStatValue(UnitStat.PHYSICAL_ARMOR, AntiArmour) });
            output.WriteMessage(210 >> 3, new HiddenStatsSettings(UnitStat.FIGHTER,
                new List<HiddenStatsSettings.Types.HiddenStatValues> { fighterLevel }));
            // ... and no health on top of the unit's own.
            output.WriteMessage(226 >> 3, new FighterToHealthRelation(
                new List<FighterToHealthRelation.Types.Relation> { new FighterToHealthRelation.Types.Relation(FighterLevel, 0) }, 0));
            foreach (var ability in abilities)
                output.WriteMessage(258 >> 3, ability);
            output.WriteMessage(74 >> 3, new EquipmentTier(MeleeTierId, null, null, null, null, null, WeaponRole.MELEE_ROLE, null,
                null, null, null, null, null));
            output.Flush();

            // As DataHelper.RegisterExtensions does before the settings are read, so the attack
            // and weapon extensions parse.
            Abilities.RegisterAllExtensions(SharedProtoRegistry.instance);
            Sh.Settings.Proto.EquipmentParameters.RegisterAllExtensions(SharedProtoRegistry.instance);
            var reader = new LazyCodedInputStreamReader(stream.ToArray());
            var battleData = new DataHelperBattle();
            var abilityData = new DataHelperAbility();
            var statData = new DataHelperStat();
            var equipmentData = new DataHelperEquipment();
            battleData.SetDataReader(reader);
            abilityData.SetDataReader(reader);
            statData.SetDataReader(reader);
            equipmentData.SetDataReader(reader);
            return new BattleDataProvider(battleData, abilityData, new DataHelperDefence(), equipmentData,
                statData, new DataHelperGemstones(), new DataHelperRunes(), new Sh.Data.DataHelperHeroes());
        }

        static BattleObject Unit(int id, Side side, int health, int armor, int damage, params AbilityEntry[] otherAbilities)
        {
            var stats = new List<UnitStatValue>
            {
                new UnitStatValue(UnitStat.HEALTH, health),
                new UnitStatValue(UnitStat.PHYSICAL_ARMOR, armor),
                new UnitStatValue(UnitStat.SPEED, 3),
                new UnitStatValue(UnitStat.FIGHTER, FighterLevel),
            };
            var attackEntry = new AbilityEntry(MeleeAttackId, null, null, null);
            attackEntry.SetExtension(DefaultAttackAbilityEntry.Ext, new DefaultAttackAbilityEntry(
                new List<VariableDamage> { new VariableDamage(DamageType.PHYSICAL, new IntRange(damage, damage), null) }, null));

            // The weapon among the default items carries the attack and, through its tier, the
            // weapon role that places the unit on the field.
            var weaponParameter = new ParameterEntry(ParameterEntry.Types.Type.ABILITY_PARAMETER, null);
            weaponParameter.SetExtension(AbilityParameterEntry.Ext, new AbilityParameterEntry(attackEntry, null));
            var weapon = new EquipmentEntry(1, MeleeTierId, null, new List<ParameterEntry> { weaponParameter });

            var unit = new BattleUnit(Sex.MALE, null, 1f, stats, stats, null, new List<EquipmentEntry> { weapon }, "unit" + id,
                null, null, null, null, id, null, BattleUnit.Types.Type.UNIT, null, null, null);
            var abilities = new List<BattleObject.Types.ObjectAbility> { new BattleObject.Types.ObjectAbility(1, attackEntry, null, null, null, null) };
            foreach (var entry in otherAbilities)
                abilities.Add(new BattleObject.Types.ObjectAbility(abilities.Count + 1, entry, null, null, null, null));

            return new BattleObject(id, side, abilities, 0, null, null, null, unit, null, null);
        }

        static BattleCalculator RunToEnd(BattleDataProvider data, params BattleObject[] objects)
        {
            return RunToEnd(data, BattleType.PVE_BATTLE_TYPE, null, objects);
        }

        static BattleCalculator RunToEnd(BattleDataProvider data, BattleType type, IList<BattleInitialState.Types.Summon> summons,
            params BattleObject[] objects)
        {
            var initialState = new BattleInitialState(type, null, null, null, objects, summons, 1, null,
                null, null, null, null, null, null, null, null);
            var calculator = BattleCalculator.InitBattleCalculator(initialState, data, null);
            calculator.BeginBattle();
            for (int frame = 0; frame < 20 * 600 && calculator.BattleInProgress(); frame++)
                calculator.Process();
            return calculator;
        }

        static List<int> HitsOn(BattleCalculator calculator, int unitId,
            AbilityResultAction.Types.Result kind = AbilityResultAction.Types.Result.HIT)
        {
            var hits = new List<int>();
            foreach (var turn in calculator.BattleTurns.GetList())
            {
                var result = turn.Action.GetExtension(AbilityResultAction.Ext);
                if (result == null || result.TargetId != unitId || result.Result != kind)
                    continue;
                foreach (var damage in result.DamagesList)
                    hits.Add(damage.Value);
            }
            return hits;
        }

        [Fact]
        public void StrongerAttackerWinsTheBattle()
        {
            var data = CreateDataProvider(MeleeAttack());
            var calculator = RunToEnd(data,
                Unit(1, Side.SIDE_ATTACKER, 500, AntiArmour, 50),
                Unit(2, Side.SIDE_DEFENDER, 100, AntiArmour, 5));

            Assert.False(calculator.BattleInProgress());
            Assert.Equal(BattleResultType.WIN, calculator.GetBattleResult().Result);
            Assert.Equal(new[] { 50, 50 }, HitsOn(calculator, 2));
        }

        [Fact]
        public void ArmourReducesTheDamageOfAHit()
        {
            // Damage scales by the attacker's anti-armour over the target's armour: 10 over 40
            // turns a hit of 40 into 10; armour no higher than the anti-armour lets it through.
            var data = CreateDataProvider(MeleeAttack());
            var bare = RunToEnd(data, Unit(1, Side.SIDE_ATTACKER, 500, AntiArmour, 40),
                Unit(2, Side.SIDE_DEFENDER, 1000, AntiArmour, 1));
            var armoured = RunToEnd(data, Unit(1, Side.SIDE_ATTACKER, 500, AntiArmour, 40),
                Unit(2, Side.SIDE_DEFENDER, 1000, 4 * AntiArmour, 1));

            Assert.Equal(40, HitsOn(bare, 2)[0]);
            Assert.Equal(10, HitsOn(armoured, 2)[0]);
        }

        [Fact]
        public void ShieldAbsorbsHitsUntilItsCapacityIsSpent()
        {
            // Hits of 40 against a shield of 100: once it is up, two hits are taken whole and the
            // third in part (20 of it). Killing the unit then takes its 1000 health plus the 100
            // the shield held, at 40 a hit: 28 hits, where 25 would do without the shield.
            var data = CreateDataProvider(MeleeAttack(), Shield());
            var calculator = RunToEnd(data, Unit(1, Side.SIDE_ATTACKER, 500, AntiArmour, 40),
                Unit(2, Side.SIDE_DEFENDER, 1000, AntiArmour, 1, ShieldEntry(100)));

            Assert.Equal(new[] { 40, 40, 20 }, HitsOn(calculator, 2, AbilityResultAction.Types.Result.ABSORB));
            Assert.Equal(28, HitsOn(calculator, 2).Count);
            Assert.Equal(BattleResultType.WIN, calculator.GetBattleResult().Result);
        }

        [Fact]
        public void TroopsBattleIsAMutualDefeatWhenOnlyASummonOutlivesBothSquads()
        {
            // A clan battle is fought by squads. The defender summons its mob after the
            // attacker's first blow; the attacker's second blow kills the defender, and the mob's
            // second blow kills the attacker. Both squads are beaten (the mob is no squad) and
            // neither side has another.
            var data = CreateDataProvider(MeleeAttack(), Summon());
            var summonEntry = new AbilityEntry(SummonId, null, null, null);
            summonEntry.SetExtension(SummonAbilityEntry.Ext, new SummonAbilityEntry(new List<SummonInfo> { new SummonInfo(MobId, 1, 1, null, null, null) }));
            var mob = new BattleInitialState.Types.Summon(0, 2, Unit(MobId, Side.SIDE_DEFENDER, 100000, AntiArmour, 300));
            var calculator = RunToEnd(data, BattleType.CLAN_BATTLE_TYPE, new[] { mob },
                Unit(1, Side.SIDE_ATTACKER, 500, AntiArmour, 1000),
                Unit(2, Side.SIDE_DEFENDER, 1500, AntiArmour, 1, summonEntry));

            Assert.Equal(new[] { 1000, 500 }, HitsOn(calculator, 2));
            Assert.Equal(new[] { 300, 200 }, HitsOn(calculator, 1));
            Assert.Equal(BattleResultType.ALL_DEFEAT, calculator.GetBattleResult().Result);
        }

        [Fact]
        public void ASubAbilityDisabledForOneSideStaysInTheEntryTheOtherSideShares()
        {
            // One attack entry, with a shield as its sub-ability, is held by an attacker and a
            // defender; the battle disables the shield for the attackers alone.
            var data = CreateDataProvider(MeleeAttack(), Shield());
            var disable = new BattleModifier(1, BattleModifier.Types.BattleModifierType.DISABLE_ABILITIES, null,
                new BattleModifier.Types.Conditions(null, Side.SIDE_ATTACKER), null);
            disable.SetExtension(DisableAbilitiesModifier.Ext, new DisableAbilitiesModifier(new List<int> { ShieldId }, null));
            var modifiers = new BattleModifierController(data);
            modifiers.AppendModifiers(new List<IBattleModifier> { new BattleModifierWrapper(disable) });
            var attack = new AbilityEntry(MeleeAttackId, new List<AbilityEntry> { ShieldEntry(100) }, null, null);
            var abilities = new List<BattleObject.Types.ObjectAbility> { new BattleObject.Types.ObjectAbility(1, attack, null, null, null, null) };

            var attacker = new ObjectAbilityBuilder(1, Side.SIDE_ATTACKER, abilities, modifiers, data.AbilityData).Build();
            var defender = new ObjectAbilityBuilder(2, Side.SIDE_DEFENDER, abilities, modifiers, data.AbilityData).Build();

            Assert.Empty(attacker[0].Ability.SubAbilitiesList);
            Assert.Equal(ShieldId, Assert.Single(defender[0].Ability.SubAbilitiesList).AbilityId);
        }
    }
}

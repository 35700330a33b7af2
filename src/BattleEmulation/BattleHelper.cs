/*
 * Static helpers for preparing battle data and reading results. PrepareInitialState rebuilds a
 * BattleInitialState by passing every object and summon through PrepareBattleUnit.
 * PrepareBattleUnit reorders an object's default attacks after its other abilities and can add a
 * generated disarm attack. The magic bonus helpers scale a caster's magic by an ability modifier
 * and damp magic above 20000. The wave helpers scan turns or objects for the highest zone or wave
 * number.
 */
using System;
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;

namespace BattleEmulation
{
    public static class BattleHelper
    {
        public const int disarmAttackAbilityRangeId = 80;
        public const int disarmAttackAbilityMeleeId = 81;

        /// <summary>
        /// Returns 0 when the ability has no positive modifier. Magic above 20000 is damped: the
        /// excess is raised to the power 0.97. For example, 30000 magic becomes 20000 + 10000^0.97
        /// ≈ 27586, and with a modifier of 0.5 the bonus is about 13793 before rounding to the
        /// requested digits.
        /// </summary>
        public static double GetCalculatedMagicBonus(Ability ability, double curMagic, int digits)
        {
            if (ability.MagicBonusModifier <= float.Epsilon)
                return 0;

            if (curMagic > 20000d)
                curMagic = 20000d + Math.Pow(curMagic - 20000d, 0.97);

            return Math.Round(curMagic * ability.MagicBonusModifier, digits);
        }

        /// <summary>
        /// Rounds to whole numbers through the double overload, whose Math.Round defaults to
        /// banker's rounding, so a bonus of 2.5 becomes 2.
        /// </summary>
        public static int GetCalculatedMagicBonus(Ability ability, double curMagic)
        {
            return (int)Math.Round(GetCalculatedMagicBonus(ability, curMagic, 0));
        }

        /// <summary>
        /// Copies the result, turns, stats and unit health from the client result, and leaves the
        /// other constructor arguments null.
        /// </summary>
        public static BattleResult BuildBattleResult(BattleInitialState initialState, ClientBattleResult clientBattleResult)
        {
            return new BattleResult(initialState, clientBattleResult.Result, clientBattleResult.TurnsList, null, null, clientBattleResult.Stats, clientBattleResult.UnitsHealthList, null);
        }

        /// <summary>
        /// Takes the largest absolute zone number among CHANGE_ZONE turns, so zones 1, -3 and 2
        /// give 3. With no zone changes the result is 0.
        /// </summary>
        public static int GetLastPassedWave(IList<ObjectTurn> turnsList)
        {
            int lastZone = 0;
            foreach(var t in turnsList)
            {
                if (t.Action.Type != BaseAction.Types.Type.CHANGE_ZONE)
                    continue;

                var zoneAction = t.Action.GetExtension<ChangeZoneAction>(ChangeZoneAction.Ext);
                var curZone = Math.Abs(zoneAction.ZoneNum);
                if (curZone > lastZone)
                    lastZone = curZone;
            }

            return lastZone;
        }
       
        /// <summary>
        /// Returns the highest WaveNum among the objects, or 0 for an empty list or when every wave
        /// number is zero or below.
        /// </summary>
        public static int GetLastWaveNum(IList<Sh.ServerInteraction.BattleObject> objectsList)
        {
            int lastZone = 0;
            foreach(var m in objectsList)
            {
                if (m.WaveNum > lastZone)
                    lastZone = m.WaveNum;
            }

            return lastZone;
        }

        /// <summary>
        /// Keeps non-default abilities in their original order and appends the default attack after
        /// them. Abilities whose entry is unknown to the data provider are dropped.
        /// </summary>
        public static Sh.ServerInteraction.BattleObject PrepareBattleUnit(Sh.ServerInteraction.BattleObject battleObjectData, IBattleDataProvider battleDataProvider)
        {
            var abilities = new List<Sh.ServerInteraction.BattleObject.Types.ObjectAbility>();
            Sh.ServerInteraction.BattleObject.Types.ObjectAbility defaultMeleeAbility = null;
            Sh.ServerInteraction.BattleObject.Types.ObjectAbility defaultRangeAbility = null;
            foreach (var objectAbility in battleObjectData.AbilitiesList)
            {
                var ability = battleDataProvider.AbilityData.GetAbilityByEntry(objectAbility.Ability);
                if (ability == null)
                    continue;

                // With several DEFAULT_ATTACK abilities, defaultRangeAbility stays the first one
                // and defaultMeleeAbility ends as the last one. Any default attacks in between are
                // not kept.
                if (ability.Type == Ability.Types.Type.DEFAULT_ATTACK)
                {
                    if (defaultRangeAbility == null)
                    {
                        defaultRangeAbility = objectAbility;
                    }
                    defaultMeleeAbility = objectAbility;
                }
                else
                {
                    abilities.Add(objectAbility);
                }
            }

            if (defaultMeleeAbility != null)
            {
                abilities.Add(defaultMeleeAbility);
                // A disarm attack is generated only when there were at least two default attacks.
                // It uses the first one's object ability data and the last one's weapon entry to
                // pick melee or ranged.
                if (defaultRangeAbility != defaultMeleeAbility)
                {
                    var disarmAbility = GenerateDisarmAttackAbility(battleDataProvider, defaultRangeAbility, defaultMeleeAbility.Ability);
                    abilities.Add(disarmAbility);
                }
            }


            // Optional fields are turned into nullable values only when present, so an absent
            // field stays absent in the rebuilt object.
            var result = new Sh.ServerInteraction.BattleObject(battleObjectData.Id, 
                battleObjectData.Side, 
                abilities,
                battleObjectData.HasWaveNum ? (int?)battleObjectData.WaveNum : null,
                battleObjectData.AbilitiesDropSettingsList,
                battleObjectData.HasSummonerId ? (int?)battleObjectData.SummonerId : null,
                battleObjectData.HasOwnerId ? (int?)battleObjectData.OwnerId : null,
                battleObjectData.Unit, battleObjectData.Defence, battleObjectData.Hero);
            
            return result;
        }
        
        /// <summary>
        /// Builds a copy of objectAttackAbility whose entry uses a disarm ability id. The ability
        /// id comes from the weapon entry: no projectile selects the melee id, and any projectile
        /// selects the ranged id. Sub abilities, use chance, cooldown, damage list and critical
        /// multiplier are taken from objectAttackAbility's entry.
        /// </summary>
        private static Sh.ServerInteraction.BattleObject.Types.ObjectAbility GenerateDisarmAttackAbility(IBattleDataProvider battleDataProvider, Sh.ServerInteraction.BattleObject.Types.ObjectAbility objectAttackAbility, AbilityEntry weaponAttackAbilityEntry)
        {
            int disarmAbilityId;
            var ability = battleDataProvider.AbilityData.GetAbilityByEntry(weaponAttackAbilityEntry);
            var defaultAttackAbility = ability.GetExtension<DefaultAttackAbility>(DefaultAttackAbility.Ext);
            if (string.IsNullOrEmpty(defaultAttackAbility.Projectile))
            {
                disarmAbilityId = disarmAttackAbilityMeleeId;
            }
            else
            {
                disarmAbilityId = disarmAttackAbilityRangeId;
            }

            var objectAttackAbilityEntry = objectAttackAbility.Ability;
            var attackEntry = objectAttackAbilityEntry.GetExtension<DefaultAttackAbilityEntry>(DefaultAttackAbilityEntry.Ext);
            var disarmAttackEntry = new AbilityEntry(disarmAbilityId, objectAttackAbilityEntry.SubAbilitiesList, objectAttackAbilityEntry.UseChance, objectAttackAbilityEntry.Cooldown);
            disarmAttackEntry.SetExtension(DefaultAttackAbilityEntry.Ext, new DefaultAttackAbilityEntry(attackEntry.DamageList, attackEntry.CriticalMultiplier));

            var disarmAbility = new Sh.ServerInteraction.BattleObject.Types.ObjectAbility(
                objectAttackAbility.Id,
                disarmAttackEntry,
                objectAttackAbility.HasUseLimit ? (int?)objectAttackAbility.UseLimit : null,
                objectAttackAbility.HasParentAbilityId ? (int?)objectAttackAbility.ParentAbilityId : null,
                objectAttackAbility.HasSourceType ? (Sh.ServerInteraction.BattleObject.Types.AbilitySourceType?)objectAttackAbility.SourceType : null,
                objectAttackAbility.UsageRule);

            return disarmAbility;
        }
        
        /// <summary>
        /// Returns a new state and leaves the input untouched. Objects and summons are each passed
        /// through PrepareBattleUnit, and the other fields are copied, with Has-flags turned into
        /// nulls for absent values.
        /// </summary>
        public static BattleInitialState PrepareInitialState(BattleInitialState initialState, IBattleDataProvider battleDataProvider)
        {
            var units = new List<Sh.ServerInteraction.BattleObject>();
            foreach (var battleObjectData in initialState.ObjectsList)
            {
                var unit = PrepareBattleUnit(battleObjectData, battleDataProvider);
                units.Add(unit);
            }

            var summons = new List<BattleInitialState.Types.Summon>();
            foreach (var summon in initialState.SummonsList)
            {
                // A summon keeps its summoner ids, and only its object is prepared.
                var unit = PrepareBattleUnit(summon.Object, battleDataProvider);
                var newSummon = new BattleInitialState.Types.Summon(summon.SummonerId, summon.SummonerAbilityId, unit);
                summons.Add(newSummon);
            }
            
            var result = new BattleInitialState(initialState.BattleType, 
                initialState.Defender,
                initialState.AttackerDEPRECATED,
                initialState.HasTravelPointId ? (int?)initialState.TravelPointId : null, 
                units, summons, 
                initialState.HasRandomSeed ? (int?)initialState.RandomSeed : null,
                initialState.HasSyncRequired ? (bool?)initialState.SyncRequired : null,
                initialState.BackgroundId,
                initialState.TourneySettings,
                initialState.ModifiersList,
                initialState.HasClanWarBattleSlots ? (int?)initialState.ClanWarBattleSlots : null,
                initialState.CustomizeItems,
                initialState.BossBattle,
                initialState.HasUseNewChangeWaveVisualizer ? (bool?)initialState.UseNewChangeWaveVisualizer : null,
                initialState.AttackersList);

            return result;
        }
    }
}

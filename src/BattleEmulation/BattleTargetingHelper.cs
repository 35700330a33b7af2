/*
 * Picks one target for an ability in the battle simulation, or returns null when none fits.
 * FindTarget gathers target settings and tries each in turn through FindTargetByTargetSettings,
 * stopping at the first hit; a default-attack entry then falls back to the nearest enemy.
 * FindTargetByTargetSettings answers fixed kinds (caster, parent target, trigger caster, map
 * position, player object) at once. Otherwise it builds a candidate list from enemies and/or
 * teammates, filters it with GetCorrectedSearchTargets and CanBeTargetedFor, orders it randomly or
 * by priority, and takes the first candidate within reach.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;

namespace BattleEmulation {
	public static class BattleTargetingHelper {
		public static BattleTarget FindTarget(BattleCalculator battleCalculator, BattleObject curObject, BattleObject dependedAbilityCaster, BattleObject parentAbilityTarget, Ability ability, AbilityEntry abilityEntry, double distanceRestriction, bool mirrorTargetPos) {
			if (curObject == null)
				throw new ArgumentNullException("curObject");
			BattleTarget target = null;
			List<TargetSettings> allTargetSettings = new List<TargetSettings>();

			// Settings from the caster's change-attack-target effects are added before the
			// ability's own, so they are tried first and win whenever they yield a target.
			if (ability.Type == Ability.Types.Type.DEFAULT_ATTACK)
				curObject.InvokeForEachEffectAbilityOfType(Ability.Types.Type.CHANGE_ATTACK_TARGET, changeAttackAbility => allTargetSettings.AddRange(changeAttackAbility.AbilityData.Ability.GetExtension<ChangeAttackTargetAbility>(ChangeAttackTargetAbility.Ext).TargetSettingsList));

			allTargetSettings.AddRange(ability.TargetSettingsList);

			foreach (TargetSettings targetSettings in allTargetSettings) {
				target = FindTargetByTargetSettings(battleCalculator, targetSettings, curObject, dependedAbilityCaster, parentAbilityTarget, distanceRestriction, ability, abilityEntry, mirrorTargetPos);
				if (target != null)
					break;
			}

			// The fallback runs only when the entry carries the default-attack extension: the
			// least-distance enemy, with the caster excluded.
			if (target == null && abilityEntry.GetExtension<DefaultAttackAbilityEntry>(DefaultAttackAbilityEntry.Ext) != null) {
				TargetSettings defaultTargetSettings = new TargetSettings(false, TargetType.DISTANCE, TargetTypeTeam.ENEMY, TargetTypeGrade.LEAST);
				target = FindTargetByTargetSettings(battleCalculator, defaultTargetSettings, curObject, dependedAbilityCaster, parentAbilityTarget, distanceRestriction, ability, abilityEntry, mirrorTargetPos);
			}
			return target;
		}

		public static BattleTarget FindTargetByTargetSettings(BattleCalculator battleCalculator, TargetSettings targetSettings, BattleObject curObject, BattleObject dependedAbilityCaster, BattleObject parentAbilityTarget, double distanceRestriction, Ability ability, AbilityEntry abilityEntry, bool mirrorTargetPos) {
			// These kinds return before the HasPos check, so a position on such settings is never
			// used.
			if (targetSettings.Type == TargetType.AOE_CASTER)
				return new BattleTarget(targetSettings, curObject);

			if (targetSettings.Type == TargetType.PARENT_ABILITY_SUBJECTS) {
				if (parentAbilityTarget == null || parentAbilityTarget.IsTeleport())
					return null;

				return new BattleTarget(targetSettings, parentAbilityTarget);
			}

			if (targetSettings.Type == TargetType.TRIGGER_ABILITY_CASTER_UNIT) {
				if (dependedAbilityCaster == null || dependedAbilityCaster.IsTeleport())
					return null;

				if (!(dependedAbilityCaster is BattleUnit))
					return null;

				return new BattleTarget(targetSettings, dependedAbilityCaster);
			}

			if (targetSettings.HasPos) {
				// Mirroring reflects X as 18 - X, e.g. 5 becomes 13; the current zone's X offset
				// is then added, and Y is kept as is.
				double targetPosX = mirrorTargetPos ? 18 - targetSettings.Pos.X : targetSettings.Pos.X;
				return new BattleTarget(targetSettings, new Vector2d(targetPosX + battleCalculator.GetLocationOffset(battleCalculator.GetZoneNum()).x, targetSettings.Pos.Y));
			}

			if (targetSettings.Type == TargetType.PLAYER_OBJECT) {
				// Since && binds tighter than ||, the defender's player object is chosen for an
				// attacker looking for ENEMY or a defender looking for TEAMMATES; every other
				// case, ANY_TEAM included, gets PlayerBattleObject.
				var playerObj = targetSettings.Team == TargetTypeTeam.ENEMY && curObject.Side == Side.SIDE_ATTACKER || targetSettings.Team == TargetTypeTeam.TEAMMATES && curObject.Side == Side.SIDE_DEFENDER ? battleCalculator.DefenderPlayerBattleObject : battleCalculator.PlayerBattleObject;
				if (playerObj != null)
					return new BattleTarget(targetSettings, playerObj);

				return null;
			}

			BattleObject targetObject = null;
			List<BattleObject> searchTargets = new List<BattleObject>();

			if (targetSettings.Team == TargetTypeTeam.ENEMY || targetSettings.Team == TargetTypeTeam.ANY_TEAM)
				searchTargets.AddRange(curObject.EnemyUnits().Cast<BattleObject>());

			if (targetSettings.Team == TargetTypeTeam.TEAMMATES || targetSettings.Team == TargetTypeTeam.ANY_TEAM)
				searchTargets.AddRange(curObject.TeammateUnits().Cast<BattleObject>());

			//Need to cast because of later search usage in PriorityComparison

			if (targetSettings.Self) {
				// With Self the caster is present exactly once; otherwise one occurrence of it is
				// removed.
				if (!searchTargets.Contains(curObject))
					searchTargets.Add(curObject);
			} else
				searchTargets.Remove(curObject);

			bool revive = ability.Type == Ability.Types.Type.REVIVE;
			bool reviveBan = ability.Type == Ability.Types.Type.REVIVE_BAN;

			bool heal = false;
			double? healthRestriction = null;
			// An ability-level restriction overrides the entry's, using the minimum of its value
			// range.
			if (ability.Type == Ability.Types.Type.CHANGE_HEALTH) {
				ChangeHealthAbilityEntry healthAbilityEntry = abilityEntry.GetExtension<ChangeHealthAbilityEntry>(ChangeHealthAbilityEntry.Ext);
				if (healthAbilityEntry.HasHealthRestriction)
					healthRestriction = (double)healthAbilityEntry.HealthRestriction;

				ChangeHealthAbility healthAbility = ability.GetExtension<ChangeHealthAbility>(ChangeHealthAbility.Ext);
				if (healthAbility.HasHealthRestriction)
					healthRestriction = (double)healthAbility.HealthRestriction.ValueRange.Min;

				heal = healthAbilityEntry.HasHeal;
			}

			// Dying units stay candidates only for revive, summon or empty abilities.
			bool eligibleForDyingUnit = ability.Type == Ability.Types.Type.REVIVE || ability.Type == Ability.Types.Type.SUMMON || ability.Type == Ability.Types.Type.EMPTY;
			searchTargets = GetCorrectedSearchTargets(searchTargets, targetSettings, curObject, parentAbilityTarget, revive, reviveBan, heal, healthRestriction, eligibleForDyingUnit);
			// Units flagged RemoveFromTargeting are dropped only when at least one unflagged unit
			// remains, so a list made only of flagged units keeps them all.
			if (searchTargets.Count > 1)
				if (searchTargets.Any(s => !s.RemoveFromTargeting()))
					searchTargets.RemoveAll(s => s.RemoveFromTargeting());

			searchTargets.RemoveAll(unit => !unit.CanBeTargetedFor(curObject, ability));

			if (searchTargets.Count > 1) {
				// OrderBy draws one key per unit from the calculator's SyncedRandom, so the order
				// depends on that generator's state.
				if (targetSettings.Type == TargetType.RANDOM)
					searchTargets = searchTargets.OrderBy(unit => battleCalculator.SyncedRandom.Range(0, int.MaxValue)).ToList();
				else {
					BattlePrioritySortComparer battlePriorityComparer = new BattlePrioritySortComparer(curObject, targetSettings);
					searchTargets.Sort(battlePriorityComparer);
				}
			}

            // Candidates are checked in sorted order; the first one the caster can reach within
            // distanceRestriction wins, and if none is reachable the result is null.
            foreach (BattleObject targetCandidate in searchTargets) {
				if (!curObject.CanReachObject(targetCandidate, distanceRestriction))
					continue;

				targetObject = targetCandidate;
				break;
			}

			if(targetObject != null &&
			   ability.Type == Ability.Types.Type.INVERT_UNIT_SIDE) {
				var forces = battleCalculator.GetObjectForces(targetObject, BattleCalculator.ForceType.Teammates);
				// An invert-side ability gets no target when every teammate of the target is
				// dying, dead or the target itself, which includes an empty force list.
				if(forces.All(u => u.IsDying() || u.IsDead() || u == targetObject)) {
					targetObject = null;
				}
			}

			return targetObject != null ? new BattleTarget(targetSettings, targetObject) : null;
		}

		/// <summary>
		/// Works on a copy while looping over the original, so removals are safe during the loop; a
		/// unit may be removed by several checks, and later Remove calls on it simply find nothing.
		/// </summary>
		static List<BattleObject> GetCorrectedSearchTargets(List<BattleObject> allTargets, TargetSettings targetSettings, BattleObject curObject, BattleObject parentAbilityTarget, bool revive, bool reviveBan, bool heal, double? healthRestriction, bool eligibleForDyingUnit) {
			List<BattleObject> searchTargets = new List<BattleObject>(allTargets);

			foreach (BattleObject target in allTargets) {
				BattleUnit unit = target as BattleUnit;
				bool dyingUnit = false;
				if (unit != null)
					dyingUnit = unit.IsDying();

				if (targetSettings.Type != TargetType.DEAD) {
					// Reads as !IsAlive || (dying && !eligible): the dead are always dropped
					// unless the type is DEAD, and the dying only when the ability can't use them.
					if (!target.IsAlive() || (dyingUnit) && !eligibleForDyingUnit) {
						searchTargets.Remove(target);
						continue;
					}
				}

				// There is no continue here, so a removed teleport still passes through the later
				// checks, which can't bring it back.
				if (target.IsTeleport() && !targetSettings.Self)
					searchTargets.Remove(target);

				if (targetSettings.Type == TargetType.CURRENT_TARGET) {
					// CURRENT_TARGET prefers the parent ability's target and otherwise falls back
					// to the caster's own current ability target.
					if (parentAbilityTarget != null) {
						if (parentAbilityTarget != target)
							searchTargets.Remove(target);
					} else {
						if (curObject.AbilityTarget == null || curObject.AbilityTarget.TargetObject != target)
							searchTargets.Remove(target);
					}
				} else if (targetSettings.Type == TargetType.ATTACKER) {
					// ATTACKER keeps only those whose current ability target is the caster.
					if (target.AbilityTarget == null || target.AbilityTarget.TargetObject != curObject)
						searchTargets.Remove(target);
				} else if (targetSettings.Type == TargetType.HEAL_ABILITY && !target.HasHealAbility()) // do not heal calls
					searchTargets.Remove(target);

				if (unit != null) {
					// A role mismatch ends the checks for this unit at once.
					if (targetSettings.HasWeaponRole && unit.Role != targetSettings.WeaponRole) {
						searchTargets.Remove(target);
						continue;
					}

					if (heal && !unit.Healable)
						searchTargets.Remove(target);

					// The restriction is a fraction of max health: with 0.5 and MaxHealth 1000, a
					// unit at 600 health is dropped and one at 500 stays.
					if (healthRestriction != null && unit.GetCurStat(UnitStat.HEALTH) > (unit.MaxHealth * healthRestriction.Value))
						searchTargets.Remove(target);

					if (revive) {
						// Revive skips units that already have a resurrector, can't be healed, or
						// are banned from revival.
						if (unit.Resurrector != null || !unit.Healable || unit.IsReviveBanned)
							searchTargets.Remove(target);
					}

					if (reviveBan && !unit.Healable)
						searchTargets.Remove(target);

					if (targetSettings.Type == TargetType.DEAD) {
						if (!unit.IsDead())
							searchTargets.Remove(target);
					} else if (targetSettings.Type == TargetType.DAMAGE_MAGICAL) {
						// A unit counts as dealing magical or physical damage only if its DPS map
						// has that key, whatever the value.
						if (!unit.DPSCalculator.GetDPS().ContainsKey(DamageType.MAGICAL))
							searchTargets.Remove(target);
					} else if (targetSettings.Type == TargetType.DAMAGE_PHYSICAL) {
						if (!unit.DPSCalculator.GetDPS().ContainsKey(DamageType.PHYSICAL))
							searchTargets.Remove(target);
					} else if (targetSettings.Type == TargetType.ARMOR_MAGICAL) {
						// Armor at or below float.Epsilon counts as none, so such units are
						// dropped.
						if (unit.GetCurStat(UnitStat.MAGICAL_ARMOR) <= float.Epsilon)
							searchTargets.Remove(target);
					} else if (targetSettings.Type == TargetType.ARMOR_PHYSICAL) {
						if (unit.GetCurStat(UnitStat.PHYSICAL_ARMOR) <= float.Epsilon)
							searchTargets.Remove(target);
					}
				}
			}

			return searchTargets;
		}
	}
}

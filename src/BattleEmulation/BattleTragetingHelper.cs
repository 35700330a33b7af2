/*
 * Picks the unit or map point an ability should act on. FindTarget tries the ability's target
 * settings in order and returns the first hit. If none hits and this is a default attack, it falls
 * back to enemies ranked by distance. For each settings entry, FindTargetByTargetSettings builds a
 * candidate list by team, filters it through GetCorrectedSearchTargets, sorts it, and takes the
 * first candidate that passes the reach and heal checks.
 */
using System;
using System.Collections.Generic;
using Sh.Settings;
using UnityEngine;

namespace BattleEmulation
{
	public class BattleTragetingHelper
	{
		public static BattleTarget FindTarget(BattleObject curObject, Ability ability, AbilityEntry abilityEntry, float distanceRestriction, bool isDefaultAttack)
		{
			if (curObject == null)
			{
				throw new ArgumentNullException("curObject");
			}
			bool heal = false;
			// Only CHANGE_HEALTH abilities can be heals; the heal flag later drops candidates that
			// are not Initial or are above the heal threshold.
			if (ability.Type == Ability.Types.Type.CHANGE_HEALTH)
			{
				ChangeHealthAbilityEntry extension = abilityEntry.GetExtension<ChangeHealthAbilityEntry>(ChangeHealthAbilityEntry.Ext);
				heal = extension.HasHeal;
			}
			BattleTarget battleTarget = null;
			// Settings are tried in list order, so earlier entries take priority; the first
			// non-null target wins.
			foreach (TargetSettings targetSettings in ability.TargetSettingsList)
			{
				battleTarget = FindTargetByTargetSettings(targetSettings, curObject, distanceRestriction, ability, heal);
				if (battleTarget != null)
				{
					break;
				}
			}
			// The fallback uses enemies only, never self, of type DISTANCE with grade LEAST;
			// BattleUnitPrioritySortComparer decides the resulting order.
			if (battleTarget == null && isDefaultAttack)
			{
				TargetSettings.Builder builder = TargetSettings.CreateBuilder();
				builder.SetType(TargetType.DISTANCE);
				builder.SetSelf(false);
				builder.SetTeam(TargetTypeTeam.ENEMY);
				builder.SetTypeGrade(TargetTypeGrade.LEAST);
				battleTarget = FindTargetByTargetSettings(builder.Build(), curObject, distanceRestriction, ability, heal);
			}
			return battleTarget;
		}

		public static BattleTarget FindTargetByTargetSettings(TargetSettings targetSettings, BattleObject curObject, float distanceRestriction, Ability ability, bool heal)
		{
			// A fixed position becomes a point target straight away, with no unit search and no
			// reach check.
			if (targetSettings.HasPos)
			{
				return new BattleTarget(targetSettings, new Vector2(targetSettings.Pos.X, targetSettings.Pos.Y));
			}
			BattleUnit target = null;
			BattleUnit selfUnit = curObject as BattleUnit;
			List<BattleUnit> list = new List<BattleUnit>();
			// For any team other than ENEMY or TEAMMATES, the only candidate is the caster itself,
			// and only if it is a BattleUnit. A non-unit caster gets an empty list.
			if (targetSettings.Team == TargetTypeTeam.ENEMY)
			{
				list = curObject.Enemies(false);
			}
			else if (targetSettings.Team == TargetTypeTeam.TEAMMATES)
			{
				list = curObject.Teammates(false);
			}
			else if (selfUnit != null)
			{
				list.Add(selfUnit);
			}
			// With Self false this also strips the caster from teammate lists. For the self-only
			// team it leaves the list empty.
			if (selfUnit != null && !targetSettings.Self)
			{
				list.Remove(selfUnit);
			}
			bool revive = ability.Type == Ability.Types.Type.REVIVE;
			list = GetCorrectedSearchTargets(list, targetSettings, curObject, revive);
			BattleUnitPrioritySortComparer comparer = new BattleUnitPrioritySortComparer(curObject, targetSettings);
			// Sorting runs after filtering, so the loop below takes the highest-priority unit that
			// is also reachable.
			list.Sort(comparer);
			float? maxHealFraction = null;
			if (heal)
			{
				ChangeHealthAbility extension = ability.GetExtension<ChangeHealthAbility>(ChangeHealthAbility.Ext);
				if (extension.HasMaxHealHealth)
				{
					maxHealFraction = new float?(extension.MaxHealHealth);
				}
			}
			using (List<BattleUnit>.Enumerator enumerator = list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					BattleUnit candidate = enumerator.Current;
					if (!curObject.CanGetUnit(candidate, distanceRestriction))
					{
						continue;
					}
					if (heal)
					{
						if (!candidate.Initial)
						{
							continue;
						}
						// A unit is skipped when its health is above MaxHealth times the fraction.
						// Example: fraction 0.5 and MaxHealth 200 give a limit of 100, so health
						// 120 is skipped and health 100 is kept.
						if (maxHealFraction != null && candidate.GetCurStat(UnitStat.HEALTH) > candidate.MaxHealth * maxHealFraction.Value)
						{
							continue;
						}
					}
					target = candidate;
					break;
				}
			}
			return (target == null) ? null : new BattleTarget(targetSettings, target);
		}

		public static List<BattleUnit> GetCorrectedSearchTargets(List<BattleUnit> allTargets, TargetSettings targetSettings, BattleObject curObject, bool revive)
		{
			// Removals go to a copy, so iterating allTargets stays valid while units are dropped.
			List<BattleUnit> list = new List<BattleUnit>(allTargets);
			foreach (BattleUnit battleUnit in allTargets)
			{
				// A weapon-role mismatch removes the unit before any type check runs.
				if (targetSettings.HasWeaponRole && battleUnit.Role != targetSettings.WeaponRole)
				{
					list.Remove(battleUnit);
				}
				else if (targetSettings.Type == TargetType.DEAD)
				{
					// DEAD keeps only dead, Initial units. For a revive it also requires that no
					// one is already resurrecting the unit and that the unit is in the caster's
					// wave.
					if (!battleUnit.IsDead() || !battleUnit.Initial || (revive && (battleUnit.Resurrector != null || curObject.Wave != battleUnit.Wave)))
					{
						list.Remove(battleUnit);
					}
				}
				else if (!battleUnit.IsAlive())
				{
					list.Remove(battleUnit);
				}
				else
				{
					TargetType type = targetSettings.Type;
					if (type == TargetType.CURRENT_TARGET)
					{
						if (curObject.AbilityTarget == null || curObject.AbilityTarget.TargetUnit != battleUnit)
						{
							list.Remove(battleUnit);
						}
					}
					else if (type == TargetType.ATTACKER)
					{
						if (battleUnit.AbilityTarget == null || battleUnit.AbilityTarget.TargetUnit != curObject)
						{
							list.Remove(battleUnit);
						}
					}
					else if (type == TargetType.HEAL_ABILITY)
					{
						if (!battleUnit.HasHealAbility())
						{
							list.Remove(battleUnit);
						}
					}
					else if (type == TargetType.DAMAGE_MAGICAL)
					{
						if (!battleUnit.MaxDefaultAttackDamage.ContainsKey(DamageType.MAGICAL))
						{
							list.Remove(battleUnit);
						}
					}
					else if (type == TargetType.DAMAGE_PHYSICAL)
					{
						if (!battleUnit.MaxDefaultAttackDamage.ContainsKey(DamageType.PHYSICAL))
						{
							list.Remove(battleUnit);
						}
					}
					else if (type == TargetType.ARMOR_MAGICAL)
					{
						// A stat at or below float.Epsilon counts as having no armor of that kind.
						if (battleUnit.GetCurStat(UnitStat.MAGICAL_ARMOR) <= float.Epsilon)
						{
							list.Remove(battleUnit);
						}
					}
					else if (type == TargetType.ARMOR_PHYSICAL)
					{
						if (battleUnit.GetCurStat(UnitStat.PHYSICAL_ARMOR) <= float.Epsilon)
						{
							list.Remove(battleUnit);
						}
					}
				}
			}
			return list;
		}
	}
}

/*
 * Sorts incoming battle modifiers by type and answers battle-rule queries from them: corpse
 * teleportation, battle time override, damage, heal and cooldown multipliers, disabled abilities,
 * and per-unit stat and damage modifiers. RemoveModifiers undoes only the unit stat and unit
 * damage kinds, so every other kind stays in effect once appended. The consecutive-wins debuff
 * applies only after a CONSECUTIVE_WINS_DEBUFF modifier arrives, and until then its queries return
 * neutral results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;

namespace BattleEmulation
{
	public class BattleModifierController
	{
		/// <summary>
		/// Set by a DISABLE_CORPSE_TELEPORTATION modifier; nothing in this class clears it.
		/// </summary>
		public bool IsDeadUnitTeleportationDisabled { get; private set; }
		/// <summary>
		/// Null means no override; each OVERRIDE_BATTLE_TIME modifier replaces the previous value.
		/// </summary>
		public double? OverridenBattleTime { get; private set; }

		private readonly GlobalDamageMultiplierController _globalDamageMultiplier = new GlobalDamageMultiplierController();
		private readonly IList<IBattleModifier> _disabledAbilities = new List<IBattleModifier>();
		private readonly ValueMultiplierModifierController _healMultiplier = new ValueMultiplierModifierController();
		private readonly ValueMultiplierModifierController _abilityCooldownMultiplier = new ValueMultiplierModifierController();

		private readonly IList<IBattleModifier> _unitStatsModifiers = new List<IBattleModifier>();
		private readonly IList<IBattleModifier> _unitDamageModifiers = new List<IBattleModifier>();

		private readonly IBattleDataProvider _battleDataProvider;

		/// <summary>
		/// Null until a CONSECUTIVE_WINS_DEBUFF modifier is appended; a later one replaces the
		/// provider with a new one built from its values.
		/// </summary>
		private ConsecutiveWinsDebuffProvider _debuffProvider;

		public BattleModifierController(IBattleDataProvider dataProvider)
		{
			_battleDataProvider = dataProvider;
		}

		public void AppendModifiers(IList<IBattleModifier> modifiers)
		{
			foreach (var modifier in modifiers)
			{
				AppendModifier(modifier);
			}
		}

		private void AppendModifier(IBattleModifier modifier)
		{
			// Unlisted types are ignored.
			switch (modifier.Type)
			{
				case BattleModifier.Types.BattleModifierType.DISABLE_CORPSE_TELEPORTATION:
				{
					IsDeadUnitTeleportationDisabled = true;
					break;
				}
				case BattleModifier.Types.BattleModifierType.OVERRIDE_BATTLE_TIME:
				{
					var overrideData = modifier.GetExtension(OverrideBattleTimeModifier.Ext);
					OverridenBattleTime = overrideData.BattleTime;
					break;
				}
				case BattleModifier.Types.BattleModifierType.CONSECUTIVE_WINS_DEBUFF:
				{
					var data = modifier.GetExtension(ConsecutiveWinsDebuffModifier.Ext);
					var modifiers = data.ModifiersList.Select(f => (double)f).ToList();
					_debuffProvider = new ConsecutiveWinsDebuffProvider(modifiers);
					break;
				}
				case BattleModifier.Types.BattleModifierType.DAMAGE_MULTIPLIER:
				{
					_globalDamageMultiplier.Store(modifier);
					break;
				}
				case BattleModifier.Types.BattleModifierType.DISABLE_ABILITIES:
				{
					_disabledAbilities.Add(modifier);
					break;
				}
				case BattleModifier.Types.BattleModifierType.HEAL_MULTIPLIER:
				{
					_healMultiplier.SetValue(modifier);
					break;
				}
				case BattleModifier.Types.BattleModifierType.ABILITY_COOLDOWN_MULTIPLIER:
				{
					_abilityCooldownMultiplier.SetValue(modifier);
					break;
				}
				case BattleModifier.Types.BattleModifierType.UNIT_STAT_MODIFIER:
				{
					_unitStatsModifiers.Add(modifier);
					break;
				}
				case BattleModifier.Types.BattleModifierType.UNIT_DAMAGE_MODIFIER:
				{
					_unitDamageModifiers.Add(modifier);
					break;
				}
			}
		}

		public void RemoveModifiers(IList<IBattleModifier> modifiers)
		{
			foreach (var modifier in modifiers)
			{
				RemoveModifier(modifier);
			}
		}

		/// <summary>
		/// List.Remove drops the first equal entry and ignores modifiers never added, so pass the
		/// same instances that were appended.
		/// </summary>
		private void RemoveModifier(IBattleModifier modifier)
		{
			switch (modifier.Type)
			{
				case BattleModifier.Types.BattleModifierType.UNIT_STAT_MODIFIER:
				{
					_unitStatsModifiers.Remove(modifier);
					break;
				}
				case BattleModifier.Types.BattleModifierType.UNIT_DAMAGE_MODIFIER:
				{
					_unitDamageModifiers.Remove(modifier);
					break;
				}
			}
		}

		/// <summary>
		/// Returns false without doing anything when no debuff modifier has been appended.
		/// </summary>
		public bool TryUpdateConsecutiveWins(int consecutiveWins)
		{
			if (_debuffProvider == null)
			{
				return false;
			}

			_debuffProvider.UpdateDebuffModifier(consecutiveWins);
			return true;
		}

		/// <summary>
		/// 1 leaves values unchanged when no debuff is configured.
		/// </summary>
		public double GetConsecutiveWinDebuffMultiplier(Side unitSide, bool heal)
		{
			if (_debuffProvider == null)
			{
				return 1;
			}

			return _debuffProvider.GetDebuffMultiplier(unitSide, heal);
		}

		public double GetGlobalDamageMultiplier(DamageType type, Side sourceSide, WeaponRole sourceRole)
		{
			return _globalDamageMultiplier.GetMultiplier(type, sourceRole, sourceSide);
		}

		public double GetHealMultiplier(Side side, WeaponRole role)
		{
			return _healMultiplier.GetValue(side, role);
		}

		public double GetAbilityCooldownMultiplier(Side side, WeaponRole role)
		{
			return _abilityCooldownMultiplier.GetValue(side, role);
		}

		public bool IsAbilityDisabled(int abilityId, WeaponRole role, Side side)
		{
			// An ability is disabled when any stored modifier matching the side and role either
			// lists the ability's id or shares a tag with it. For example, a modifier tagged like
			// the ability disables it even with an empty AbilitiesList.
			return _disabledAbilities.Any(m =>
			{
				if (!m.IsValidForConditions(side, role))
				{
					return false;
				}

				var data = m.GetExtension(DisableAbilitiesModifier.Ext);
				if (data.AbilitiesList.Count > 0 && data.AbilitiesList.Contains(abilityId))
				{
					return true;
				}

				// The ability lookup runs only when the id check fails.
				var ability = _battleDataProvider.AbilityData.GetAbilityById(abilityId);
				return !data.TagsNullOrEmpty && data.TagsList.Intersect(ability.TagsList).Any();
			});
		}

		/// <summary>
		/// Returns the internal list itself, so later Append or Remove calls change what the caller
		/// holds.
		/// </summary>
		public IList<IBattleModifier> GetUnitStatsModifiers()
		{
			return _unitStatsModifiers;
		}

		/// <summary>
		/// Keeps modifiers matching the source side and role whose DamageModifier type equals the
		/// requested type, and returns those payloads in a new list.
		/// </summary>
		public IList<VariableDamage> GetUnitDamageModifiers(DamageType type, Side sourceSide, WeaponRole sourceRole)
		{
			return _unitDamageModifiers.Where(m =>
			{
				if (!m.IsValidForConditions(sourceSide, sourceRole))
				{
					return false;
				}

				return type == m.GetExtension(UnitDamageBattleModifier.Ext).DamageModifier.Type;
			}).Select(m => m.GetExtension(UnitDamageBattleModifier.Ext).DamageModifier).ToList();
		}
	}
}

using System;
using System.Collections.Generic;
using Sh.Settings;

namespace Sh.Battle
{
	/// <summary>
	/// Collects the names of the effects an ability shows in battle, so the loading task can preload
	/// them: the ability's own effect, cast and result prefabs, the projectile of a default attack
	/// or chain projectile, and the target effect of each type that AbilityResultVisualizer shows.
	/// Sub-abilities are followed, each ability once.
	/// </summary>
	public static class AbilityEffectsExtractor
	{
		public class EffectNamesCollection
		{
			readonly HashSet<string> _names = new HashSet<string>();
			internal readonly HashSet<int> VisitedAbilities = new HashSet<int>();

			/// <summary>
			/// Empty names are skipped; a name is kept once.
			/// </summary>
			public void Add(string effectName)
			{
				if (!string.IsNullOrEmpty(effectName))
					_names.Add(effectName);
			}

			public IEnumerable<string> GetResult()
			{
				return _names;
			}
		}

		static Dictionary<Ability.Types.Type, Func<Ability, IEnumerable<string>>> _extractors;

		/// <summary>
		/// Builds the table of the per-type effect names once; ExtractEffects calls it when needed.
		/// </summary>
		public static void Init()
		{
			if (_extractors != null)
				return;

			_extractors = new Dictionary<Ability.Types.Type, Func<Ability, IEnumerable<string>>>
			{
				{ Ability.Types.Type.DEFAULT_ATTACK, a => Names(a.GetExtension(DefaultAttackAbility.Ext), e => e.Projectile) },
				{ Ability.Types.Type.CHAIN_PROJECTILE, a => Names(a.GetExtension(ChainProjectileAbility.Ext), e => e.Projectile) },
				{ Ability.Types.Type.DISABLE, a => Names(a.GetExtension(DisableAbility.Ext), e => e.TargetEffectPrefab) },
				{ Ability.Types.Type.BUFF, a => Names(a.GetExtension(BuffAbility.Ext), e => e.TargetEffectPrefab) },
				{ Ability.Types.Type.CHANGE_HEALTH, a => Names(a.GetExtension(ChangeHealthAbility.Ext), e => e.TargetEffectPrefab, e => e.ExtraEffectPrefab) },
				{ Ability.Types.Type.REVIVE, a => Names(a.GetExtension(ReviveAbility.Ext), e => e.TargetEffectPrefab) },
				{ Ability.Types.Type.SUMMON, a => Names(a.GetExtension(SummonAbility.Ext), e => e.TargetEffectPrefab) },
				{ Ability.Types.Type.SHIELD, a => Names(a.GetExtension(ShieldAbility.Ext), e => e.TargetEffectPrefab) },
				{ Ability.Types.Type.SILENCE, a => Names(a.GetExtension(SilenceAbility.Ext), e => e.TargetEffectPrefab) },
				{ Ability.Types.Type.INVERT_UNIT_SIDE, a => Names(a.GetExtension(InvertUnitSideAbility.Ext), e => e.TargetEffectPrefab) },
				{ Ability.Types.Type.FATAL_BONDS, a => Names(a.GetExtension(FatalBondsAbility.Ext), e => e.TargetEffectPrefab) },
				{ Ability.Types.Type.REVIVE_BAN, a => Names(a.GetExtension(ReviveBanAbility.Ext), e => e.TargetEffectPrefab) },
				{ Ability.Types.Type.INSTANT_COOLDOWN_SHIFT, a => Names(a.GetExtension(InstantCooldownShiftAbility.Ext), e => e.TargetEffectPrefab) },
				{ Ability.Types.Type.TELEPORT, a => Names(a.GetExtension(TeleportAbility.Ext), e => e.TargetEffectPrefab) },
				{ Ability.Types.Type.IGNORE_TARGETING, a => Names(a.GetExtension(IgnoreTargetingAbility.Ext), e => e.TargetEffectPrefab) },
				{ Ability.Types.Type.BLINDNESS, a => Names(a.GetExtension(BlindnessAbility.Ext), e => e.TargetEffectPrefab) },
				{ Ability.Types.Type.CHANGE_ARMOR, a => Names(a.GetExtension(ChangeArmorAbility.Ext), e => e.TargetEffectPrefab) },
				{ Ability.Types.Type.CHANGE_ATTACK_DAMAGE, a => Names(a.GetExtension(ChangeAttackDamageAbility.Ext), e => e.TargetEffectPrefab) },
				{ Ability.Types.Type.DISARM, a => Names(a.GetExtension(DisarmAbility.Ext), e => e.TargetEffectPrefab) },
				{ Ability.Types.Type.EMPTY, a => Names(a.GetExtension(EmptyAbility.Ext), e => e.TargetEffectPrefab) },
			};
		}

		public static void ExtractEffects(Ability ability, EffectNamesCollection collection)
		{
			Init();
			if (ability == null || !collection.VisitedAbilities.Add(ability.Id))
				return;

			collection.Add(ability.EffectPrefab);
			collection.Add(ability.CastEffectPrefab);
			collection.Add(ability.AbilityResultPrefab);

			Func<Ability, IEnumerable<string>> extractor;
			if (_extractors.TryGetValue(ability.Type, out extractor))
			{
				foreach (var name in extractor(ability))
					collection.Add(name);
			}

			foreach (var subAbilityId in ability.SubAbilitiesList)
				ExtractEffects(DataHelper.AbilityData.GetAbilityById(subAbilityId), collection);
		}

		/// <summary>
		/// An ability without its extension shows nothing of it, as AbilityResultVisualizer does for
		/// an empty ability.
		/// </summary>
		static IEnumerable<string> Names<T>(T extension, params Func<T, string>[] getters) where T : class
		{
			if (extension == null)
				yield break;
			foreach (var getter in getters)
				yield return getter(extension);
		}
	}
}

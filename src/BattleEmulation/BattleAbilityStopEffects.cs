/*
 * Stops the unit's active and pending effects whose ability type is in TypesToStop or whose
 * ability id is in AbilityIdsToStop. Permanent abilities are always skipped. The effect is applied
 * before anything is stopped. The pending collection is walked through a copy, so changes to it
 * while stopping don't touch the loop.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sh.Settings;

namespace BattleEmulation
{
	public class BattleAbilityStopEffects : BattleUnitAbility
	{	
		public override bool Process()
		{
			_battleEffectAbility.Apply();

			var typesToStop = _battleEffectAbility.AbilityData.Ability.GetExtension<Sh.Settings.StopEffectsAbility>
				(Sh.Settings.StopEffectsAbility.Ext).TypesToStopList;
			var idsToStop = _battleEffectAbility.AbilityData.Ability.GetExtension<Sh.Settings.StopEffectsAbility>
				(Sh.Settings.StopEffectsAbility.Ext).AbilityIdsToStopList;
			StopAbilities(_unit.GetEffectAbilities(), typesToStop, idsToStop);
			StopAbilities(new List<BattleEffectAbility>(_unit.GetPendingEffectAbilities()), typesToStop, idsToStop);
			return true;
		}

		/// <summary>
		/// The type match is tried first and the id match only if the type doesn't match, so each
		/// matching effect gets Stop once.
		/// </summary>
		private void StopAbilities(IEnumerable<BattleEffectAbility> unitAbilities,
			ReadOnlyCollection<Ability.Types.Type> typesToStop, ReadOnlyCollection<int> idsToStop)
		{
			foreach (var unitAbility in unitAbilities)
			{
				if (unitAbility.AbilityData.Ability.Permanent)
					continue;
				if (typesToStop.Contains(unitAbility.AbilityData.Ability.Type))
					unitAbility.BattleAbility.Stop();
				else if (idsToStop.Contains(unitAbility.AbilityData.Ability.Id))
					unitAbility.BattleAbility.Stop();
			}
		}
	}
}

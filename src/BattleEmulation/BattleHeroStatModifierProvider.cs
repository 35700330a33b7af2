/*
 * Supplies a battle unit with stat modifiers taken from its hero's battle modifiers, keeping those
 * IsValidForUnit accepts and unwrapping each UnitStatModifier payload.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;

namespace BattleEmulation
{
	public class BattleHeroStatModifierProvider : BaseBattleUnitStatModifiersProvider
	{
		private readonly BattleHero _hero;

		public BattleHeroStatModifierProvider(IBattleUnit unit, BattleHero hero) : base(unit)
		{
			_hero = hero;
		}

		public override IList<UnitStatModifier> GetStatModifiersList()
		{
			return _hero.UnitStatModifiers.Where(IsValidForUnit)
				.Select(m => m.GetExtension(UnitStatBattleModifier.Ext).Modifier)
				.ToList();
		}
	}
}

/*
 * Duration rules for three ability types the factory maps to these helpers; cooldown, use chance
 * and the alive check come from BaseAbilityHelper.
 */
using Sh.Settings;

namespace BattleEmulation
{
	public class BlindnessAbilityHelper : BaseAbilityHelper
	{
		private readonly BlindnessAbilityEntry _blindnessAbilityEntry;

		public BlindnessAbilityHelper(Ability ability, AbilityEntry entry) : base(ability, entry)
		{
			_blindnessAbilityEntry = entry.GetExtension<BlindnessAbilityEntry>(BlindnessAbilityEntry.Ext);
		}

		public override double GetDuration()
		{
			// Unlike BuffAbilityHelper, there is no fallback to the ability: the entry's value is
			// used whether or not it is set.
			return _blindnessAbilityEntry.Duration;
		}
	}

	public class BuffAbilityHelper : BaseAbilityHelper
	{
		private readonly BuffAbility _buffAbility;
		private readonly BuffAbilityEntry _buffAbilityEntry;

		public BuffAbilityHelper(Ability ability, AbilityEntry entry) : base(ability, entry)
		{
			_buffAbility = ability.GetExtension<BuffAbility>(BuffAbility.Ext);
			_buffAbilityEntry = entry.GetExtension<BuffAbilityEntry>(BuffAbilityEntry.Ext);
		}

		public override double GetDuration()
		{
			// The entry duration wins when present; otherwise the ability's BuffDuration is used,
			// the same override pattern as cooldown and use chance.
			return _buffAbilityEntry.HasBuffDuration ? _buffAbilityEntry.BuffDuration : _buffAbility.BuffDuration;
		}
	}

	public class ChangeArmorAbilityHelper : BaseAbilityHelper
	{
		private readonly ChangeArmorAbilityEntry _changeArmorAbilityEntry;

		public ChangeArmorAbilityHelper(Ability ability, AbilityEntry entry) : base(ability, entry)
		{
			_changeArmorAbilityEntry = entry.GetExtension<ChangeArmorAbilityEntry>(ChangeArmorAbilityEntry.Ext);
		}
		public override double GetDuration()
		{
			// Duration is taken from the entry alone.
			return _changeArmorAbilityEntry.Duration;
		}
	}
}

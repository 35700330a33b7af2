/*
 * Carries one immutable damage record: type, amount and four flags.
 */
using Sh.Settings;

namespace BattleEmulation
{
	public struct DamageEntry
	{
		public readonly DamageType Type;
		public readonly int Value;
		public readonly bool IsCritical;
		public readonly bool IsCharged;
		public readonly bool BypassArmor;
		public readonly bool CanReflect;

		/// <summary>
		/// The charged flag is the last parameter, after reflect, though IsCharged is declared
		/// second among the flags.
		/// </summary>
		public DamageEntry(DamageType type, int value, bool crit, bool bypassArmor, bool reflect, bool charged)
		{
			Type = type;
			Value = value;
			IsCritical = crit;
			BypassArmor = bypassArmor;
			CanReflect = reflect;
			IsCharged = charged;
		}
	}
}

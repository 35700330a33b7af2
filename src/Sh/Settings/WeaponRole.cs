/*
 * Names weapon roles numbered 0 to 3 by position. MELEE is a second name for MELEE_ROLE, value 1.
 */
using JetBrains.Annotations;

namespace Sh.Settings
{
	public enum WeaponRole
	{
		UNKNOWN_ROLE,
		MELEE_ROLE,
		MIDDLE_ROLE,
		RANGE_ROLE,
		MELEE = MELEE_ROLE
	}
}

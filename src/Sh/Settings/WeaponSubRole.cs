/*
 * Names ten weapon sub-roles numbered 0 to 9 by position, so UNKNOWN is the default value.
 */
using JetBrains.Annotations;

namespace Sh.Settings
{
	public enum WeaponSubRole
	{
		UNKNOWN,
		DAGGER,
		SWORD,
		MACE,
		AXE,
		BOW,
		CROSSBOW,
		ROD,
		ORB,
		STICK
	}
}

/*
 * Names three ability usage kinds numbered 0 to 2 by position, so NO_SPECIAL_USAGE is the default
 * value.
 */
using JetBrains.Annotations;

namespace Sh.Settings
{
	public enum ObjectAbilityUsageType
	{
		NO_SPECIAL_USAGE,
		GIVE_OUT_TO_UNITS,
		WAVE_RESTRICTED
	}
}

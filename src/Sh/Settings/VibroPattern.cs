/*
 * Names six VibroPattern values numbered 1 to 6. The default value, 0, is unnamed.
 */
using JetBrains.Annotations;

namespace Sh.Settings
{
	public enum VibroPattern
	{
		LIGHT_SHORT = 1,
		MEDIUM_SHORT = 2,
		HEAVY_SHORT = 3,
		LIGHT_NORMAL = 4,
		MEDIUM_NORMAL = 5,
		HEAVY_LONG = 6
	}
}

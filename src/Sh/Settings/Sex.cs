/*
 * Names two sexes numbered 1 and 2. Zero, the default value, is left unnamed.
 */
using JetBrains.Annotations;

namespace Sh.Settings
{
	public enum Sex
	{
		MALE = 1,
		FEMALE = 2
	}
}

/*
 * Names three invasion event kinds numbered 1 to 3. The default value, 0, matches none of them.
 */
using JetBrains.Annotations;

namespace Sh.Settings
{
	public enum InvasionEventType
	{
		INVASION_STARTED = 1,
		INVASION_FAIL = 2,
		INVASION_COMPLETED = 3
	}
}

/*
 * Names four team choices numbered 0 to 3 by position, so NO_TEAM is the default value.
 */
using JetBrains.Annotations;

namespace Sh.Settings
{
	public enum TargetTypeTeam
	{
		NO_TEAM,
		ENEMY,
		TEAMMATES,
		ANY_TEAM
	}
}

/*
 * Names three grades numbered 0 to 2 by position, so NO_GRADE is the default value.
 */
using JetBrains.Annotations;

namespace Sh.Settings
{
	public enum TargetTypeGrade
	{
		NO_GRADE,
		MOST,
		LEAST
	}
}

using JetBrains.Annotations;

namespace Sh.Settings
{
	/// <summary>
	/// SIDE_NONE takes zero, so a default value means no side.
	/// </summary>
	public enum Side
	{
		SIDE_NONE,
		SIDE_ATTACKER,
		SIDE_DEFENDER
	}
}

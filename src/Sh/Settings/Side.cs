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
		SIDE_DEFENDER,
		// The same sides under the names the battle code uses.
		NO_SIDE = SIDE_NONE,
		ATTACKER = SIDE_ATTACKER,
		DEFENDER = SIDE_DEFENDER,
	}
}

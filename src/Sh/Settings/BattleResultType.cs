/*
 * LOSS aliases DEFEAT, so both are 2 and compare equal.
 */
namespace Sh.Settings
{
	public enum BattleResultType
	{
		WIN = 1,
		DEFEAT = 2,
		LOSS = DEFEAT,
		ALL_DEFEAT = 3,
	}
}

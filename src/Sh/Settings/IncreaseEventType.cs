/*
 * Names twelve events with fixed numbers from 1 to 12. Zero has no member, so
 * default(IncreaseEventType) is an unnamed value.
 */
using JetBrains.Annotations;

namespace Sh.Settings
{
	public enum IncreaseEventType
	{
		BABY_BIRTH = 1,
		CHILD_GROWING_UP = 2,
		TRAINING_COMPLETE = 3,
		ROOM_CONSTRUCT_COMPLETE = 4,
		ROOM_UPGRADE_COMPLETE = 5,
		OBSTACLE_REMOVING = 6,
		PVE_BATTLE_WIN = 7,
		INVASION_BATTLE_WIN = 8,
		PORTAL_BATTLE_WIN = 9,
		PVP_BATTLE_WIN = 10,
		TOURNEY_BATTLE_WIN = 11,
		CRUSADE_BATTLE_WIN = 12
	}
}

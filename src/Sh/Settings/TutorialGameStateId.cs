/*
 * Names two tutorial game states: the default state is 0 and the battle map state is 1.
 */
using JetBrains.Annotations;

namespace Sh.Settings
{
	public enum TutorialGameStateId
	{
		TUTORIAL_GAME_STATE_DEFAULT,
		TUTORIAL_GAME_STATE_BATTLE_MAP
	}
}

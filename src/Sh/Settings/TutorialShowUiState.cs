/*
 * Names six tutorial UI states numbered 0 to 5 by position, so TUTORIAL_UI_ALL is the default
 * value.
 */
using JetBrains.Annotations;

namespace Sh.Settings
{
	public enum TutorialShowUiState
	{
		TUTORIAL_UI_ALL,
		TUTORIAL_UI_MINIMAL,
		TUTORIAL_UI_TRAVEL_MAP,
		TUTORIAL_UI_SHOP,
		TUTORIAL_UI_STORAGE,
		TUTORIAL_UI_QUESTS
	}
}

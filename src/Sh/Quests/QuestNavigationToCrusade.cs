/*
 * Matches quests whose first three tags are win, crusade, battle. For those quests it builds a
 * tutorial step in two substeps: an arrow on the map button, then an arrow on the crusade button,
 * both tied to the battle-map tutorial game state. It never reports wrong navigation, so its
 * message is null.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.Tutorial;

namespace Sh.Quests
{
	public class QuestNavigationToCrusade : IQuestNavigationElement
	{
		private const string TagWin = "win";

		private const string TagCrusade = "crusade";

		private const string TagBattle = "battle";

		public override bool HasNavigation(IList<string> tags)
		{
			// Only the first three tags are compared in order. Extra trailing tags are ignored,
			// and a list shorter than three never matches.
			if (tags.Count >= 3)
			{
				return tags[0] == TagWin && tags[1] == TagCrusade && tags[2] == TagBattle;
			}
			return false;
		}

		public override bool HasWrongNavigation(Quest quest)
		{
			return false;
		}

		public override string GetWrongNavigationMessage()
		{
			return null;
		}

		public override TutorialStep GetNavigation(IList<string> tags)
		{
			return TutorialStepBuilder.Create().AddActionShowArrowOnUi("ButtonMap", ArrowOrientation.DOWN, TutorialGameStateId.TUTORIAL_GAME_STATE_BATTLE_MAP).AddSubstep().AddActionShowArrowOnUi("crusade_button", ArrowOrientation.DOWN, TutorialGameStateId.TUTORIAL_GAME_STATE_BATTLE_MAP)
				.Build();
		}
	}
}

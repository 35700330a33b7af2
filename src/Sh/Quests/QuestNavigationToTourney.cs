/*
 * Matches quests whose first three tags are tourney, battle, finish. It builds a two-substep
 * tutorial step: an arrow on the map button, then an arrow on the tourney button, both tied to the
 * battle-map tutorial game state. Wrong navigation is never reported.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.Tutorial;

namespace Sh.Quests
{
	public class QuestNavigationToTourney : IQuestNavigationElement
	{
		private const string TagTourney = "tourney";

		private const string TagBattle = "battle";

		private const string TagFinish = "finish";

		public override bool HasNavigation(IList<string> tags)
		{
			// The count check guards the index accesses. Tags beyond the third do not affect the
			// match.
			if (tags.Count >= 3)
			{
				return tags[0] == TagTourney && tags[1] == TagBattle && tags[2] == TagFinish;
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
			return TutorialStepBuilder.Create().AddActionShowArrowOnUi("ButtonMap", ArrowOrientation.DOWN, TutorialGameStateId.TUTORIAL_GAME_STATE_BATTLE_MAP).AddSubstep()
				.AddActionShowArrowOnUi("tourney_button", ArrowOrientation.DOWN, TutorialGameStateId.TUTORIAL_GAME_STATE_BATTLE_MAP)
				.Build();
		}
	}
}

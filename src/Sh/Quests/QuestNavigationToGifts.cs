/*
 * Matches quests whose first three tags are friends, send, gift. It builds a tutorial step that
 * points an arrow left at the rating button, then, in a second substep, up at the friends tab.
 * Wrong navigation is never reported.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.Tutorial;

namespace Sh.Quests
{
	public class QuestNavigationToGifts : IQuestNavigationElement
	{
		private const string TagFriends = "friends";

		private const string TagSend = "send";

		private const string TagGift = "gift";

		public override bool HasNavigation(IList<string> tags)
		{
			if (tags.Count >= 3)
			{
				return tags[0] == TagFriends && tags[1] == TagSend && tags[2] == TagGift;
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
			// Unlike the crusade and tourney navigations, these arrows pass no tutorial game state
			// id.
			return TutorialStepBuilder.Create().AddActionShowArrowOnUi("ButtonRaiting", ArrowOrientation.LEFT).AddSubstep()
				.AddActionShowArrowOnUi("TabFriends", ArrowOrientation.UP)
				.Build();
		}
	}
}

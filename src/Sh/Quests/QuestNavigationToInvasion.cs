/*
 * Handles quests tagged win, pve, invasion. Instead of arrows, it sends the player to an available
 * PVE battle. It flags wrong navigation when no invasion can currently be played.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.Tutorial;
using Sh.UnityUI.GuiSystem;

namespace Sh.Quests
{
	public class QuestNavigationToInvasion : IQuestNavigationElement
	{
		private const string TagWin = "win";

		private const string TagPve = "pve";

		private const string TagInvasion = "invasion";

		public override bool HasNavigation(IList<string> tags)
		{
			if (tags.Count >= 3)
			{
				return tags[0] == TagWin && tags[1] == TagPve && tags[2] == TagInvasion;
			}
			return false;
		}

		public override bool HasWrongNavigation(Quest quest)
		{
			// This is true only when the quest's own tags match and the location lists zero
			// available invasions. For example, tags win/pve/invasion with an empty list give
			// true, and the caller can then show the localized not-enough-invasion-points text.
			return HasNavigation(quest.Task.TagsList) && Game.Instance.Location.Invasions.GetAvailableInvasionList().Count == 0;
		}

		public override string GetWrongNavigationMessage()
		{
			return Localization.Get("LID.NotEnough.AvailableInvasionPoints");
		}

		public override TutorialStep GetNavigation(IList<string> tags)
		{
			// The list limits the target battle to PVE travel points.
			return TutorialStepBuilder.Create().AddActionGoToAvailableBattle(new List<TravelPoint.Types.Type>
			{
				TravelPoint.Types.Type.PVE
			}).Build();
		}
	}
}

/*
 * Navigates obtain-unit quests to a training room for the unit stat named in the third tag, or to
 * buying such a room when none exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Rooms;
using Sh.Settings;
using Sh.Tutorial;

namespace Sh.Quests
{
	public class QuestNavigationToObtainUnit : IQuestNavigationElement
	{
		public override bool HasNavigation(IList<string> tags)
		{
			// The third tag must contain exactly one underscore, separating the stat name from a
			// second part.
			return tags.Count == 3 && tags[0] == Tags.OBTAIN && tags[1] == Tags.UNIT && tags[2].Count(x => x == '_') == 1;
		}

		public override bool HasWrongNavigation(Quest quest)
		{
			return false;
		}

		public override string GetWrongNavigationMessage()
		{
			return string.Empty;
		}

		public override TutorialStep GetNavigation(IList<string> tags)
		{
			var rooms = tags[2].Split('_');
			// Only the part before the underscore is used, parsed case-insensitively as a UnitStat
			// name; Enum.Parse throws if it names no member.
			var unitStat = (UnitStat) Enum.Parse(typeof(UnitStat), rooms[0], true);
			var trainingRooms = Game.Instance.Location.Rooms.FindAll(x => x.Room.Type == Room.Types.Type.TRAINING && x.Room.GetExtension<TrainingRoomArticle>(TrainingRoomArticle.Ext).Stat == unitStat);

			var tutorialStepBuilder = TutorialStepBuilder.Create();
			if (trainingRooms.Count == 0)
			{
				tutorialStepBuilder.AddActionBuyShopGood(GetSuitableShopGood(unitStat));
			}
			else
			{
				// When several rooms match, the arrow goes to the first one found.
				tutorialStepBuilder.AddActionShowArrowOnRoom(trainingRooms[0].Id);
			}
			return tutorialStepBuilder.Build();
		}

		private IShopGoodEntity GetSuitableShopGood(UnitStat unitStat)
		{
			return DataHelper.Shop.GetRoomShopGoodForTraining(unitStat);
		}
	}
}

/*
 * Guides the player to the castle customization screen for quests whose tags begin with customize,
 * select, item, and optionally on to a category and an item. Tags after the first three are read
 * loosely: a category name at position 3 or 4, and an id_N tag anywhere. HasWrongNavigation blocks
 * navigation while the throne room grade is below the configured minimum, and
 * GetWrongNavigationMessage supplies the localized text for that case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Rooms;
using Sh.Settings;
using Sh.Tutorial;
using Sh.UnityUI;

namespace Sh.Quests
{
	public class QuestNavigationToCustomizeCastle : IQuestNavigationElement
	{
		private const string TagCustomize = "customize";
		private const string TagSelect = "select";
		private const string TagItem = "item";

		private static bool ContainsWinCustomizeTags(IList<string> tags)
		{
			if (tags.Count >= 3)
			{
				return tags[0] == TagCustomize
				       && tags[1] == TagSelect
				       && tags[2] == TagItem;
			}
			return false;
		}

		private static CustomizeCastleType? GetCustomizeTypeFromTags(IList<string> tags)
		{
			// Needs a fourth tag; the category name is looked for at index 3 and then at index 4,
			// so an id tag may sit either before or after it.
			if (tags.Count <= 3)
			{
				return null;
			}

			var customizeTypes = Enum.GetNames(typeof(CustomizeCastleType)).ToList();
			var customizeTypeIndex = customizeTypes.IndexOf(tags[3]);
			if (customizeTypeIndex != -1)
			{
				// Enum.GetNames and Enum.GetValues list members in the same order, so the name's
				// index selects its value; matching is exact and case-sensitive.
				return (CustomizeCastleType)Enum.GetValues(typeof(CustomizeCastleType)).GetValue(customizeTypeIndex);
			}

			if (tags.Count == 4)
			{
				return null;
			}

			customizeTypeIndex = customizeTypes.IndexOf(tags[4]);
			if (customizeTypeIndex != -1)
			{
				return (CustomizeCastleType)Enum.GetValues(typeof(CustomizeCastleType)).GetValue(customizeTypeIndex);
			}

			return null;
		}

		private static int? GetCustomizeIdFromTags(IList<string> tags)
		{
			// Only the first tag starting with id_ counts; "id_7" yields 7, while a non-numeric
			// part such as "id_x" yields null instead of throwing.
			var rawId = tags.FirstOrDefault(tag => tag.StartsWith("id_"));
			if (rawId == null)
			{
				return null;
			}

			var idRaw = rawId.Split('_')[1];
			int id;
			return int.TryParse(idRaw, out id) ? id : (int?) null;
		}

		public override bool HasNavigation(IList<string> tags)
		{
			return ContainsWinCustomizeTags(tags);
		}

		public override bool HasWrongNavigation(Quest quest)
		{
			if (!ContainsWinCustomizeTags(quest.Task.TagsList))
			{
				return false;
			}

			var currentThroneRoomGrade = Game.Instance.Location.Rooms.GetThroneRoomGrade();
			var minThroneRoomGrade = DataHelper.CastleCustomize.MinThroneRoomGrade;
			
			if (currentThroneRoomGrade < minThroneRoomGrade)
			{
				return true;
			}

			return false;
		}

		public override string GetWrongNavigationMessage()
		{
			return Localization.Get("LID.CustomizeCastle.Event.Unavailable");
		}

		public override TutorialStep GetNavigation(IList<string> tags)
		{
			var throneRoom = Game.Instance.Location.Rooms.GetThroneRoom();

			var tutorialStepBuilder = TutorialStepBuilder.Create()
				.AddActionShowArrowOnRoom(throneRoom.Id)
				.AddSubstep()
				.AddActionShowArrowOnUi("CustomizeCastle", ArrowOrientation.DOWN);

			var customizeCastleType = GetCustomizeTypeFromTags(tags);
			// A background category adds no category arrow, so tags customize, select, item,
			// CUSTOMIZE_BACKGROUND, id_7 go from the customize button arrow straight to the arrow
			// on item 7.
			if (customizeCastleType != null && customizeCastleType.Value != CustomizeCastleType.CUSTOMIZE_BACKGROUND)
			{
				var customizeCastleTypeButtonName = CustomizeCastleCategoryButton.GetTutorialName(customizeCastleType.Value);
				tutorialStepBuilder
					.AddSubstep()
					.AddActionScrollToUiElement(customizeCastleTypeButtonName)
					.AddActionShowArrowOnUi(customizeCastleTypeButtonName, ArrowOrientation.LEFT);
			}
			
			var customizeId = GetCustomizeIdFromTags(tags);
			if (customizeId != null)
			{
				var customizeItemName = CustomizeCastleItemElement.GetTutorialName(customizeId.Value);
				tutorialStepBuilder
					.AddSubstep()
					.AddActionScrollToUiElement(customizeItemName)
					.AddActionShowArrowOnUi(customizeItemName, ArrowOrientation.RIGHT);
			}
			
			return tutorialStepBuilder.Build();
		}
	}
}

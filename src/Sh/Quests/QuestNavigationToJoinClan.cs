/*
 * Builds navigation for quests tagged join, clan, member. The shared static helper picks the first
 * actions from the clan hall's state: it buys one and upgrades it if absent, or upgrades it if it
 * is grade 1 and still under construction. Otherwise it hands the builder and hall to a
 * caller-supplied delegate. Here, that delegate arrows the hall and then its Clan context button.
 */
using System;
using System.Collections.Generic;
using Sh.Rooms;
using Sh.Settings;
using Sh.Tutorial;
using Sh.UnityUI.GuiSystem;

namespace Sh.Quests
{
	public class QuestNavigationToJoinClan : IQuestNavigationElement
	{
		private const string TagJoin = "join";

		private const string TagClan = "clan";

		private const string TagMember = "member";

		private const string ContextButtonClan = "Clan";

		public override bool HasNavigation(IList<string> tags)
		{
			if (tags.Count >= 3)
			{
				return tags[0] == TagJoin && tags[1] == TagClan && tags[2] == TagMember;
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

		public static TutorialStepBuilder TryPerformTutorialOnClanHall(Action<TutorialStepBuilder, RoomBase> onClanHallExists)
		{
			TutorialStepBuilder tutorialStepBuilder = TutorialStepBuilder.Create();
			RoomBase roomByType = Game.Instance.Location.Rooms.GetRoomByType(Room.Types.Type.CLAN_HALL);
			// With no clan hall in the location, a shop good containing one must be bought first.
			// The follow-up upgrade uses the room id taken from that good.
			if (roomByType == null)
			{
				RoomGoodEntity suitableShopGood = GetSuitableShopGood(Room.Types.Type.CLAN_HALL);
				// If no suitable good is found, a localized message is shown and null is returned
				// instead of a builder.
				if (suitableShopGood == null)
				{
					Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Rating.Wait.Server.Response"));
					return null;
				}
				tutorialStepBuilder.AddActionBuyShopGood(suitableShopGood).AddSubstep()
					.AddActionUpgradeCustomRoom(Room.Types.Type.CLAN_HALL, suitableShopGood.GetRoomId(), 1);
			}
			else
			{
				// A grade-1 hall that is still under construction gets the same upgrade action as
				// a freshly bought one.
				if (roomByType.Room.Grade == 1 && roomByType.IsUnderConstruction())
				{
					tutorialStepBuilder.AddActionUpgradeCustomRoom(Room.Types.Type.CLAN_HALL, roomByType.Room.Id, 1);
				}
				else if (onClanHallExists != null)
				{
					onClanHallExists(tutorialStepBuilder, roomByType);
				}
			}
			return tutorialStepBuilder;
		}

		public override TutorialStep GetNavigation(IList<string> tags)
		{
			// This call's delegate is not null, but TryPerformTutorialOnClanHall may still return
			// null, and then no step is returned.
			TutorialStepBuilder stepBuilder = TryPerformTutorialOnClanHall(delegate(TutorialStepBuilder builder, RoomBase clanHall)
			{
				// The second arrow targets the hall's Clan context button.
				builder.AddActionShowArrowOnRoom(clanHall.Id).AddSubstep().AddActionShowArrowOnUi(ContextButtonClan, ArrowOrientation.DOWN);
			});
			return stepBuilder != null ? stepBuilder.Build() : null;
		}

		private static RoomGoodEntity GetSuitableShopGood(Room.Types.Type roomType)
		{
			return DataHelper.Shop.GetShopGoodWithRoom(roomType);
		}
	}
}

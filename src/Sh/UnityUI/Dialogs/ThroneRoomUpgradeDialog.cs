/*
 * Upgrade dialog variant for the throne room. InitUpgradeRoom shows the localized long description
 * and, when a next grade exists, adds ThroneRoomInfoItem rows for the rooms that grade unlocks
 * ("NewRoom" status) and the other rooms it upgrades ("NewGrade" status). At max grade only the
 * description is set, and IsSetWarningNeeded always returns false.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.Rooms;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs
{
	public class ThroneRoomUpgradeDialog : BaseUpgradeRoomDialog
	{
		[SerializeField]
		private Text _description;

		[SerializeField]
		private ThroneRoomInfoItem _itemPrefab;

		[SerializeField]
		private RectTransform _itemsContainer;

		protected override void InitUpgradeRoom()
		{
			_description.text = Localization.Get(base.room.Room.LongDescription);
			Room room = base.room.Room;
			if (!DataHelper.HasNextGrade(room))
			{
				return;
			}
			IList<Room> newRoomsForNextLevel = ThroneRoomSettings.GetNewRoomsForNextLevel(room.Grade);
			foreach (Room newRoom in newRoomsForNextLevel)
			{
				ThroneRoomInfoItem throneRoomInfoItem = Object.Instantiate(_itemPrefab);
				throneRoomInfoItem.Init(Localization.Get(newRoom.Name), newRoom.Icon, Localization.Get("LID.ThroneRoomInfo.NewRoom"));
				throneRoomInfoItem.transform.SetParent(_itemsContainer, false);
			}
			IList<Room> newGradesForNextLevel = ThroneRoomSettings.GetNewGradesForNextLevel(room.Grade);
			foreach (Room upgradedRoom in newGradesForNextLevel)
			{
				// The throne room's own entry in the upgraded list is skipped so it never lists
				// itself as an upgrade.
				if (upgradedRoom.Id == room.Id)
				{
					continue;
				}
				ThroneRoomInfoItem throneRoomInfoItem = Object.Instantiate(_itemPrefab);
				throneRoomInfoItem.Init(Localization.Get(upgradedRoom.Name), upgradedRoom.Icon, Localization.Get("LID.ThroneRoomInfo.NewGrade"));
				throneRoomInfoItem.transform.SetParent(_itemsContainer, false);
			}
		}

		protected override bool IsSetWarningNeeded()
		{
			return false;
		}
	}
}

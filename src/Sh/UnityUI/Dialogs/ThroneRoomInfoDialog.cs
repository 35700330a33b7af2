/*
 * Builds the throne room info dialog: the localized long description, then one of two layouts
 * chosen by whether the room has a next grade. At max grade it shows the max-grade container and
 * loads the "OldManSmall" icon. Otherwise it fills the items container with ThroneRoomInfoItem
 * rows for the rooms the next throne grade unlocks and the rooms it upgrades.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.ResourceLoading.Icons;
using Sh.Rooms;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs
{
	public class ThroneRoomInfoDialog : BaseRoomDialog
	{
		[SerializeField]
		private Image _oldManImage;

		[SerializeField]
		private RectTransform _maxGradeContainer;

		[SerializeField]
		private RectTransform _usualGradeContainer;

		[SerializeField]
		private Text _description;

		[SerializeField]
		private ThroneRoomInfoItem _itemPrefab;

		[SerializeField]
		private RectTransform _itemsContainer;

		[SerializeField]
		private RawIconLoader _iconLoader;

		protected override void Init()
		{
			_description.text = Localization.Get(base.room.Room.LongDescription);
			Room room = base.room.Room;
			if (!DataHelper.HasNextGrade(room))
			{
				// The image is switched on only in the load callback, after the sprite load has
				// completed, rather than straight away.
				_iconLoader.Load(_oldManImage, delegate
				{
					_oldManImage.gameObject.SetActive(true);
				}, "OldManSmall");
				_usualGradeContainer.gameObject.SetActive(false);
				_maxGradeContainer.gameObject.SetActive(true);
			}
			else
			{
				_usualGradeContainer.gameObject.SetActive(true);
				_maxGradeContainer.gameObject.SetActive(false);
				IList<Room> newRoomsForNextLevel = ThroneRoomSettings.GetNewRoomsForNextLevel(room.Grade);
				foreach (Room newRoom in newRoomsForNextLevel)
				{
					// One newRoom per newly unlocked room; each is parented with worldPositionStays
					// false so it takes the container's layout.
					ThroneRoomInfoItem throneRoomInfoItem = UnityEngine.Object.Instantiate(_itemPrefab);
					throneRoomInfoItem.Init(Localization.Get(newRoom.Name), newRoom.Icon, Localization.Get("LID.ThroneRoomInfo.NewRoom"));
					throneRoomInfoItem.transform.SetParent(_itemsContainer, false);
				}
				IList<Room> newGradesForNextLevel = ThroneRoomSettings.GetNewGradesForNextLevel(room.Grade);
				foreach (Room upgradedRoom in newGradesForNextLevel)
				{
					// The throne room itself can appear among the upgraded rooms; it is skipped so
					// that only other rooms get a "NewGrade" row.
					if (upgradedRoom.Id == room.Id)
					{
						continue;
					}
					ThroneRoomInfoItem throneRoomInfoItem = UnityEngine.Object.Instantiate(_itemPrefab);
					throneRoomInfoItem.Init(Localization.Get(upgradedRoom.Name), upgradedRoom.Icon, Localization.Get("LID.ThroneRoomInfo.NewGrade"));
					throneRoomInfoItem.transform.SetParent(_itemsContainer, false);
				}
			}
		}
	}
}

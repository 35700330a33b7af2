/*
 * Upgrade dialog for storage rooms. It shows the localized long description and, for each resource
 * the storage holds, a dual progress bar scaled to the max-grade capacity and filled with the
 * current and next-grade capacities. Non-storage rooms hide the bar and skip the warning logic.
 * The warning panel is shown through SetWarning when the upgrade is restricted and hidden
 * otherwise.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.Rooms;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class StorageUpgradeDialog : BaseUpgradeRoomDialog
	{
		[SerializeField]
		private Text roomDescription;

		[SerializeField]
		private ProgressBarDualUpgrade progressBar;

		[SerializeField]
		private RectTransform _warningPanelParent;

		protected override void InitUpgradeRoom()
		{
			roomDescription.text = Localization.Get(base.room.Room.LongDescription);
			Room room = base.room.Room;
			if (room.Type != Settings.Room.Types.Type.STORAGE)
			{
				progressBar.gameObject.SetActive(false);
				return;
			}
			TreasureStorage treasureStorage = base.room.GetTreasureStorage();
			if ((bool)treasureStorage)
			{
				foreach (KeyValuePair<ResourceType, int> item in treasureStorage.GetCapacity())
				{
					// Example: a current capacity of 1000, a next-grade capacity of 1500 and a
					// max-grade capacity of 3000 give Init(3000, icon) followed by
					// SetProgress(1000, 1500).
					Room roomMaxGrade = DataHelper.GetRoomMaxGrade(room);
					int roomGradeCapacity = GetRoomGradeCapacity(roomMaxGrade, item.Key);
					progressBar.Init(roomGradeCapacity, Main.Instance.SpriteStorages.ResourceIcons.GetStorageResourceSprite(item.Key));
					Room nextGradeRoom = DataHelper.GetRoom(room.Id, room.Grade + 1, room.StackSize);
					int value = item.Value;
					int nextGradeCapacity = GetRoomGradeCapacity(nextGradeRoom, item.Key);
					progressBar.SetProgress(value, nextGradeCapacity);
				}
			}
			if (_upgradeRoom.UpgradeRestricted())
			{
				SetWarning();
			}
			else
			{
				_warningPanelParent.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Reads the capacity for a resource from the storage or throne article of the given grade;
		/// any other room type logs an error and counts as 0.
		/// </summary>
		private int GetRoomGradeCapacity(Room maxGradeRoom, ResourceType type)
		{
			switch (maxGradeRoom.Type)
			{
			case Settings.Room.Types.Type.STORAGE:
				return maxGradeRoom.GetExtension<StorageArticle>(StorageArticle.Ext).GetCapacity(type);
			case Settings.Room.Types.Type.THRONE:
				return maxGradeRoom.GetExtension<ThroneRoomArticle>(ThroneRoomArticle.Ext).GetCapacity(type);
			default:
				Sh.Utils.Log.Logger.Error("unsupported room type !");
				return 0;
			}
		}

		protected override bool IsSetWarningNeeded()
		{
			return false;
		}
	}
}

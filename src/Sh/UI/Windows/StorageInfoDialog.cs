/*
 * Fills the room info dialog with the room's localized long description. For storage rooms only,
 * it also sets the progress bar's resource icon, capacity and stored amount from the room's
 * treasure storage. Any other room type hides the bar.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.Rooms;
using Sh.UnityUI;
using Sh.UnityUI.ProgressBars;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UI.Windows
{
	public class StorageInfoDialog : BaseRoomDialog
	{
		[SerializeField]
		private Text description;

		[SerializeField]
		private IconedProgressBar progressBar;

		protected override void Init()
		{
			Room room = base.room.Room;
			description.text = Localization.Get(room.LongDescription);
			// Non-storage rooms stop here, so the treasure storage lookup below runs only for
			// storage rooms.
			if (room.Type != Settings.Room.Types.Type.STORAGE)
			{
				progressBar.gameObject.SetActive(false);
				return;
			}
			TreasureStorage treasureStorage = base.room.GetTreasureStorage();
			if ((bool)treasureStorage && (bool)progressBar)
			{
				foreach (KeyValuePair<ResourceType, int> item in treasureStorage.GetCapacity())
				{
					int capacity = item.Value;
					int currentValueByType = treasureStorage.GetCurrentValueByType(item.Key);
					progressBar.SetIcon(Main.Instance.SpriteStorages.ResourceIcons.GetStorageResourceSprite(item.Key));
					progressBar.SetProgress(capacity, currentValueByType);
				}
			}
		}
	}
}

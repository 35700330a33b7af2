/*
 * Fills the upgrade dialog of a production room with its long description and two dual progress
 * bars: production per hour and storage capacity. Each bar is scaled to the value at the room's
 * maximum grade and shows the current grade against the next one. All values are read from the
 * production extension of the matching room settings.
 */
using Sh.Rooms;
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class ProductionRoomUpgradeDialog : BaseUpgradeRoomDialog
	{
		[SerializeField] private Text roomDescription;
		[SerializeField] private ProgressBarDualUpgrade productionProgressBar;
		[SerializeField] private ProgressBarDualUpgrade capacityProgressBar;

		protected override void InitUpgradeRoom()
		{
			roomDescription.text = Localization.Get(room.Room.LongDescription);

			Room currentRoomSettings = room.Room;
			ProductionArticle current = currentRoomSettings.GetExtension(ProductionArticle.Ext);
			// The next grade is looked up by the same id and stack size with grade + 1.
			ProductionArticle next = DataHelper.GetRoom(currentRoomSettings.Id, currentRoomSettings.Grade + 1, currentRoomSettings.StackSize).GetExtension(ProductionArticle.Ext);
			ProductionArticle end = DataHelper.GetRoomMaxGrade(currentRoomSettings).GetExtension(ProductionArticle.Ext);

			var icons = Main.Instance.SpriteStorages.ResourceIcons;
			// Using the max-grade value as the bar's full length keeps current and next comparable
			// across grades; for example, 40 now and 60 next against a max of 120 fill a third and
			// a half.
			productionProgressBar.Init(end.ProductionPerHour, icons.GetGameResourceSprite(end.ProducibleResource));
			productionProgressBar.SetProgress(current.ProductionPerHour, next.ProductionPerHour);

			capacityProgressBar.Init(end.Capacity, icons.GetStorageResourceSprite(end.ProducibleResource));
			capacityProgressBar.SetProgress(current.Capacity, next.Capacity);
		}

	}
}

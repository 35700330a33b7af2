/*
 * Fills the hospital room upgrade dialog with the room's long description and a dual progress bar.
 * The bar is scaled to the top grade's heal rate and compares the current grade with the next one.
 * The warning section shows only when the upgrade is restricted.
 */
using Sh;
using Sh.Settings;
using Sh.UnityUI;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UnityUI.Dialogs
{
	public class HospitalRoomUpgradeDialog : BaseUpgradeRoomDialog
	{
		[SerializeField]
		private RectTransform _warningContainer;

		[SerializeField]
		private ProgressBarDual _progress;

		[SerializeField]
		private Text _description;

		protected override void InitUpgradeRoom()
		{
			this._description.text = Localization.Get(this.room.Room.LongDescription);
			Room room = this.room.Room;
			Room nextRoom = DataHelper.GetRoom(room.Id, room.Grade + 1, room.StackSize);
			Room roomMaxGrade = DataHelper.GetRoomMaxGrade(room);
			this._progress.Init(roomMaxGrade.HealSettings.Value / roomMaxGrade.HealSettings.Interval);
			// Heal rate is Value divided by Interval in integer math, so Interval must be nonzero.
			// With 50/10 now and 70/10 next, the bar runs from 5 to 7, and the label reads "5+"
			// followed by the formatted 2.
			int currentHeal = room.HealSettings.Value / room.HealSettings.Interval;
			int nextHeal = nextRoom.HealSettings.Value / nextRoom.HealSettings.Interval;
			this._progress.SetProgress(currentHeal, nextHeal);
			this._progress.SetValue(currentHeal + "+" + StringUtils.FormatInt(nextHeal - currentHeal));
			if (this._upgradeRoom.UpgradeRestricted())
			{
				this.SetWarning();
			}
			else
			{
				this._warningContainer.gameObject.SetActive(false);
			}
		}
	}
}

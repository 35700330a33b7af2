/*
 * Passes when the workshop reports that crafting of the given element can start from the pieces it
 * holds. When the check fails, it offers the player an OK-only notice.
 */
using System;
using Sh.Rooms;
using static Sh.Settings.CraftRules.Types;
using Sh.UnityUI;

namespace Sh.Checkers.Single
{
	public class HasEnoughPiecesForCraftChecker : SimpleSingleChecker
	{
		private readonly WorkshopRoomStateHolder _workshop;
		private readonly CraftElement _craftElement;

		public HasEnoughPiecesForCraftChecker(WorkshopRoomStateHolder workshop, CraftElement craftElement)
		{
			_workshop = workshop;
			_craftElement = craftElement;
		}

		protected override bool InternalCheck()
		{
			return _workshop.CanStartCraftByPieces(_craftElement);
		}

		public override string GetNotificationMessage()
		{
			return Localization.Get("LID.Window.Workshop.NotEnoughCraftPieces");
		}

		/// <summary>
		/// This dialog only informs the player: the OK dialog never receives successCallback, so
		/// the guarded action does not continue from here.
		/// </summary>
		public override void ShowDialog(Action successCallback)
		{
			var dialog = GuiManager.ShowDialog<SimpleDialog>();
			dialog.InitOkDialog(Localization.Get("LID.Attention"),
				GetNotificationMessage(),
				Localization.Get("LID.Ok"));
		}

		public override bool HasDialog()
		{
			return true;
		}
	}
}

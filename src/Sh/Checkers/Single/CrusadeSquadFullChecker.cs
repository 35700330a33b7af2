/*
 * Passes when every active crusade unit slot is filled, or when no reserve unit is alive to fill
 * one. A partly filled squad therefore triggers the yes/no warning only if a living reserve unit
 * exists. A yes answer caches the checker, continues and hides the dialog.
 */
using System;
using System.Linq;
using Sh.Crusade;
using Sh.UnityUI;

namespace Sh.Checkers.Single
{
	public class CrusadeSquadFullChecker : CachedSingleChecker
	{
		private readonly CrusadeUnitsManager _unitsManager;

		public CrusadeSquadFullChecker(CrusadeUnitsManager unitsManager)
		{
			_unitsManager = unitsManager;
		}

		protected override bool InternalCheck()
		{
			// All returns true for an empty reserve, so with no reserve units the check passes
			// even while slots are empty.
			return _unitsManager.GetActiveCrusadeUnitCount() == _unitsManager.ActiveUnitSlotCount
				|| _unitsManager.GetReserveCrusadeUnits().All(u => u.Value.IsDead);
		}

		public override string GetNotificationMessage()
		{
			return Localization.Get("LID.PvP.Attack.NotFullSquad");
		}

		public override void ShowDialog(Action successCallback)
		{
			var dialog = GuiManager.ShowDialog<SimpleDialog>();
			dialog.InitYesNoDialog(
				Localization.Get("LID.Attention"),
				Localization.Get("LID.PvP.Attack.NotFullSquad"),
				Localization.Get("LID.Yes"),
				Localization.Get("LID.No"));
			dialog.OnYesNo += (value) =>
			{
				if (value)
				{
					AddThisToCache();
					successCallback();
					dialog.Hide();
				}
			};
		}

		public override bool HasDialog()
		{
			return true;
		}
	}
}

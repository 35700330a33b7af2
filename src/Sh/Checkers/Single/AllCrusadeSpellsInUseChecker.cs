/*
 * Passes when no free crusade spell slot could still be filled from reserve spells, testing
 * unpurchased spells against PreparedSpellSlotCount and purchased spells against
 * PurchasedSpellSlotCount. Once the owner has cached this checker, the test is skipped. In the
 * dialog, the first callback caches the checker, continues and hides the dialog, while the second
 * runs the callback given at construction.
 */
using System;
using System.Linq;
using Sh.Crusade;
using Sh.ServerInteraction;
using Sh.UnityUI.Dialogs;

namespace Sh.Checkers.Single
{
	public class AllCrusadeSpellsInUseChecker : CachedSingleChecker
	{
		private readonly CrusadeSpellsManager _crusadeSpellsManager;
		private readonly Action _onAddSpellsCallback;

		public AllCrusadeSpellsInUseChecker(CrusadeSpellsManager spells, Action onAddSpellsCallback)
		{
			_crusadeSpellsManager = spells;
			_onAddSpellsCallback = onAddSpellsCallback;
		}

		protected override bool InternalCheck()
		{
			var activeSpells = _crusadeSpellsManager.GetActiveCrusadeSpells();
			var reserveSpells = _crusadeSpellsManager.GetReserveCrusadeSpells();

			// Example: with 3 prepared slots, 2 unpurchased active spells and any unpurchased
			// reserve spell, a slot can still be filled, so the check fails.
			if (activeSpells.Values.Count(s => !s.IsPurchased) < _crusadeSpellsManager.PreparedSpellSlotCount && reserveSpells.Values.Any(s => !s.IsPurchased))
				return false;
			else if (activeSpells.Values.Count(s => s.IsPurchased) < _crusadeSpellsManager.PurchasedSpellSlotCount && reserveSpells.Values.Any(s => s.IsPurchased))
				return false;

			return true;
		}

		public override string GetNotificationMessage()
		{
			return string.Empty;
		}

		public override void ShowDialog(Action successCallback)
		{
			var dialog = GuiManager.ShowDialog<AddSpellsToSlotDialog>();
			dialog.Init(() =>
			{
				AddThisToCache();
				successCallback();
				dialog.Hide();
			}, () =>
			{
				_onAddSpellsCallback();
			});
		}

		public override bool HasDialog()
		{
			return true;
		}
	}
}

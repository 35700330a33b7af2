/*
 * Fails only when the first spell factory in the location is not being constructed, has a free
 * slot and holds ready spells; in every other case it passes. In the dialog, one choice caches the
 * checker and continues. The other opens that factory's own dialog, restores the caller's dialog
 * when that one closes, and calls the close callback at once.
 */
using System;
using System.Linq;
using Sh.Rooms.SpellFactory;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Dialogs.SpellFactories;

namespace Sh.Checkers.Single
{
	public class AllReadySpellsInUseChecker : CachedSingleChecker
	{
		private readonly Action _closeDialogCallback;
		private readonly Action _restoreDialogCallback;

		public AllReadySpellsInUseChecker(Action closeDialogCallback, Action restoreDialogCallback)
		{
			_closeDialogCallback = closeDialogCallback;
			_restoreDialogCallback = restoreDialogCallback;
		}

		protected override bool InternalCheck()
		{
			var factories = Game.Instance.Location.Rooms.GetRoomComponents<SpellFactoryRoom>();
			// A location with no spell factory has nothing to fill, so the check passes.
			if (factories.Count == 0) return true;

			var factory = factories[0];
			var state = factory.Base.GetBuildState();
			// A factory whose build state is CONSTRUCT passes, while a null state skips this test
			// and falls through to the free-slot check.
			if (state != null && state.GetBuildType() == ServerInteraction.RoomEntry.Types.BuildType.CONSTRUCT) return true;

			if (!factory.HasFreeSlots()) return true;

			return !factory.GetReadySpells().Any();
		}

		public override string GetNotificationMessage()
		{
			return Localization.Get("LID.Window.AddSpells.Description");
		}

		public override void ShowDialog(Action successCallback)
		{
			var dialog = GuiManager.ShowDialog<AddSpellsToSlotDialog>();
			dialog.Init(() =>
				{
					AddThisToCache();
					successCallback();
				},
				() =>
				{
					var factories = Game.Instance.Location.Rooms.GetRoomComponents<SpellFactoryRoom>();
					var factory = factories[0];
					var dlg = GuiManager.ShowDialog<SpellFactoryDialog>();
					dlg.Init(factory);
					dlg.AddCloseCallback(() =>
					{
						// The restore callback is optional, so it is invoked only when supplied.
						if (_restoreDialogCallback != null)
						{
							_restoreDialogCallback();
						}
					});
					// This callback is invoked without a null test, so it must be supplied.
					_closeDialogCallback();
				});
		}

		public override bool HasDialog()
		{
			return true;
		}
	}
}

/*
 * Tourney dialog controller: entered with a UI, exited, and told of rewards clicks.
 */
using Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen.Ui;

namespace Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen.Controllers
{
	public interface ITourneyDialogController
	{
		void OnEnter(ITourneyDialogUi ui);
		void OnExit();

		void OnRewardsClick();
	}
}

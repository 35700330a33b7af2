/*
 * Tourney dialog UI: go-home and get-rewards buttons, plus access to the participants, state
 * panel, battles panel and progress bar.
 */
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen.Ui
{
	public interface ITourneyDialogUi
	{
		void ShowGoHomeButton();

		void ShowGetRewardsButton(bool desaturated, bool withReward);

		TourneyDialogParticipantsBlock GetParticipants();

		ITourneyDialogStatePanel GetStatePanel();

		TourneyDialogBattlesPanel GetBattlesPanel();

		TourneyDialogBattlesProgressBar GetBattlesProgressBar();
	}
}

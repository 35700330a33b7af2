/*
 * Gathers tourney state queries and actions for the UI: tutorial and notification panel state,
 * game time, opening the UI, chat permissions and filling two dialogs.
 */
using Sh.UnityUI.Dialogs.Tourney;
using Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen;

namespace Sh.Tourney.States
{
	public interface ITourneyStateUiHelper
	{
		bool CanStartTourneyTutorial();

		TourneyNotificationPanelController.PanelState GetNotificationPanelState();

		void UpdateGameTime();

		void TryOpenUi();

		bool CanBeOpenedOnOtherLocation();

		/// <summary>
		/// Each Display method here and below has a matching Can query, and those queries take no
		/// arguments.
		/// </summary>
		bool CanDisplayInPrepareDialog();

		void DisplayInPrepareDialog(TourneyDialog tourneyDialog);

		bool CanDisplayInActiveDialog();

		void DisplayInActiveDialog(TourneyActiveOrFinishedDialog tourneyDialog);

		void DisplayUiUnavailableMessage();

		bool ChatAvailable();

		bool CanSendChatMessages();
	}
}

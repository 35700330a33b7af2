/*
 * Tourney state panel: active phase progress, the finished position, a phase countdown with a
 * warning, a cannot-attack warning, and cloning under a parent.
 */
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen.Ui
{
	public interface ITourneyDialogStatePanel
	{
		void ShowWarningOnCannotAttackInThisPhase();
		void SetActiveState(int currentPhase, int phasesCount, bool playerAttackedInThisPhase);
		void SetFinished(int playerPosition);
		void SetSecondsToPhaseEnd(int value, bool warning);
		RectTransform CloneView(Transform parentTransform);
	}
}

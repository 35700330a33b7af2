/*
 * Prepare panel of a co-op point: button colors and visual states, a null check, the
 * prepare-travel button with settings and description, leave info with a tooltip, a click handler
 * and the button text.
 */
using System;

namespace Sh.UnityUI.Dialogs.Coop
{
	public enum CoopPrepareButtonColor
	{
		Green,
		Orange
	}

	public enum CoopPrepareButtonState
	{
		Normal,
		Desaturated,
		Semitransparent,
		Glow
	}

	public interface ICoopPreparePointView
	{
		bool IsNull();

		void SetPrepareTravelButtonVisible(bool visible);

		void SetPrepareTravelButton(CoopPrepareButtonSettings settings, string description);

		void SetLeaveInfo(string text, Action<SimpleTooltip.ISimpleTooltipContent> prepareTooltip);

		void SetLeave(bool leave);

		string GetButtonText();

		void SetClickHandler(Action clickHandler);
	}
}

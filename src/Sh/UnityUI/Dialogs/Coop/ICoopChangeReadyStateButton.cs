/*
 * Ready toggle button: ready state with a label, visibility, a click handler and desaturation.
 */
using System;
using JetBrains.Annotations;

namespace Sh.UnityUI.Dialogs.Coop
{
	public interface ICoopChangeReadyStateButton
	{
		void SetReady(bool ready, string text);

		void SetVisible(bool visible);
		void SetHandler([NotNull] Action clickHandler);
		void SetDesaturated(bool desaturated);
	}
}

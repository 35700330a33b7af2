/*
 * Base for co-op point windows: an optional close handler, the waiting-for-server label and state,
 * and closing.
 */
using System;
using JetBrains.Annotations;

namespace Sh.UnityUI.Dialogs.Coop
{
	public interface ICoopPointInfoView
	{
		void SetOnCloseHandler([CanBeNull] Action handler);
		void SetWaitingForServerStateLabel([NotNull] string text);
		void SetWaitingForServerState(bool waiting);
		void Close();
	}
}

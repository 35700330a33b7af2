/*
 * Shows whether a participant is ready, with a label.
 */
namespace Sh.UnityUI.Dialogs.Coop
{
	public interface ICoopReadyStateView
	{
		void SetReady(bool ready, string text);
	}
}

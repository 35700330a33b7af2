/*
 * Declares a display that sets a disconnected flag per DisconnectionDisplayType, turns itself on
 * or off and resets everything.
 */
namespace Sh.UnityUI
{
	public interface IDisconnectDisplay
	{
		void SetDisconnectionState(DisconnectionDisplayType type, bool disconnected);

		void SetEnabled(bool value);

		void ResetAll();
	}
}

/*
 * Progress element with a fill value, a pin number, and an open or closed state that can be set
 * immediately.
 */
namespace Sh.UnityUI.Dialogs.Coop.BattleMap
{
	public interface ICoopProgressElementView
	{
		void SetProgress(float progress);

		void SetPin(int pinValue);

		void SetOpened(bool immediate);

		void SetClosed(bool immediate);
	}
}

namespace Sh.UnityUI
{
	/// <summary>
	/// The ids under which the GUI's time-dependent objects tick.
	/// </summary>
	public enum GameSchedulerIdentifier
	{
		NotificationMessageController = 100,
	}
}

namespace Sh.UnityUI
{
	/// <summary>
	/// The context button that a chat gives the screen showing it; the default value is the empty
	/// button given when there is no chat.
	/// </summary>
	public struct ContextButton
	{
	}
}

namespace Sh.UnityUI
{
	/// <summary>
	/// A tooltip as its owner holds it: something that can be hidden.
	/// </summary>
	public interface ITooltip
	{
		void Hide();
	}
}

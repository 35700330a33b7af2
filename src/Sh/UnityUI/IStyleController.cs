/*
 * Declares a style controller that gives the current style, applies it to a provider, and takes
 * push and pop calls with a style.
 */
namespace Sh.UnityUI
{
	public interface IStyleController
	{
		StyleType GetCurrentStyle();

		void ApplyCurrentStyle(IStyleProvider provider);

		void PushStyle(StyleType style);

		void PopStyle(StyleType style);
	}
}

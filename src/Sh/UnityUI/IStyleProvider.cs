/*
 * Applies a given StyleType.
 */
namespace Sh.UnityUI
{
	public interface IStyleProvider
	{
		void ApplyStyle(StyleType style);
	}
}

/*
 * An inventory decorator for runes that adds nothing to its base class.
 */
namespace Sh.UnityUI
{
	public class InventoryItemDecoratorRuneView : BaseInventoryItemDecorator
	{
	}
}

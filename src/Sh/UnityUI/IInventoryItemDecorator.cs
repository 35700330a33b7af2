/*
 * Declares an inventory item decorator that is initialised from a decorator provider and can be
 * hidden.
 */
namespace Sh.UnityUI
{
	public interface IInventoryItemDecorator
	{
		void Init(InventoryItemDecoratorProvider decoratorProvider);

		void Hide();
	}
}

/*
 * Joins IShop and IPurchaseStrategyFactory, and adds a change event, input for server state, a
 * wait check, a wrapper getter and Dispose.
 */
using Sh.ServerInteraction;

namespace Sh.Shop.Shops
{
	public interface IGlobalShop : IShop, IPurchaseStrategyFactory
	{
		LockableVoidEvent OnChanged { get; }

		void SetServerState(GlobalShopState state);

		bool IsWaitingForServer();

		AdditionalShopWrapper GetWrapper();

		void Dispose();
	}
}

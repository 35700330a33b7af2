namespace Sh
{
	/// <summary>
	/// One rule of a shop (cooldowns, limits, rotation, ...). The shop shows a good and lets it be
	/// bought only when every behaviour agrees.
	/// </summary>
	public abstract class BaseShopBehaviour
	{
		protected readonly IShop Shop;
		protected readonly ShopEventsDispatcher.Mutable EventsDispatcher;

		protected BaseShopBehaviour(IShop shop, ShopEventsDispatcher.Mutable eventsDispatcher)
		{
			Shop = shop;
			EventsDispatcher = eventsDispatcher;
		}

		public virtual void OnRecreateSession()
		{
		}

		public virtual void UpdateGameTime()
		{
		}

		public virtual bool CanPerformPurchase(IShopGoodEntity shopGood)
		{
			return true;
		}

		public virtual void PurchaseCompleted(IShopGoodEntity shopGood)
		{
		}

		public virtual bool IsVisibleShopGood(IShopGoodEntity shopGood)
		{
			return true;
		}
	}
}

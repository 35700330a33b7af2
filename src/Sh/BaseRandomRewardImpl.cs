/*
 * Abstract per-reward-type strategy that a RandomRewardGoodEntity hands work to: it shows the info
 * dialog, completes the purchase and sends notifications, and defaults to
 * BuyShopGoodEntityComponent and a count of 1.
 */
using System;
using Sh.UnityUI;

namespace Sh
{
	public abstract class BaseRandomRewardImpl
	{
		protected readonly RandomRewardGoodEntity Owner;

		protected BaseRandomRewardImpl(RandomRewardGoodEntity owner)
		{
			Owner = owner;
		}

		public abstract IPurchaseInfoDialog ShowDefaultPurchaseInfo();
		public abstract void PerformCompletePurchase();

		public virtual Type GetTypeOfBuyComponent()
		{
			return typeof(BuyShopGoodEntityComponent);
		}

		public virtual int GetCount()
		{
			return 1;
		}

		public abstract void NotifyAboutPortalPurchase();
		public abstract void NotifyAboutNormalPurchase();
	}
}

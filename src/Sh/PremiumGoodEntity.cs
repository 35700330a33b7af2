/*
 * Describes a premium good whose price depends on the shop type. In a NormalShop the buy button
 * gets no price and the portal price view uses the base logic. In other shops both use the
 * "merchant" price, built from the SmallPremium entry together with its old price. The entity also
 * exposes small and large premium durations and prices, and any active premium offer from the
 * session. It creates no purchase action; TryCompletePurchase passes the purchase to the shop's
 * real-purchase processing.
 */
using System.Collections.Generic;
using Sh.Offers;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Portal;
using static Sh.UnityUI.ShopGoodCommon;
using UnityEngine;

namespace Sh
{
	public class PremiumGoodEntity : BaseShopGoodEntity<PremiumGood, PremiumGoodEntity>
	{
		/// <summary>
		/// Checks the runtime type of the owning shop, so subclasses of NormalShop also count.
		/// </summary>
		private bool IsNormalShop() => GetShop() is NormalShop;

		public override ShopGoodContentType GetShopGoodType() => ShopGoodContentType.Premium;

		protected override void SetPriceToPurchaseButton(BuyShopGoodEntityButton button)
		{
			if (IsNormalShop())
			{
				// Leaves the button's price unset.
				return;
			}

			button.SetPrice(GetMerchantRealPurchase());
		}

		public override void PreparePortalPriceView(PortalShopGoodPriceView priceView)
		{
			if (IsNormalShop())
			{
				base.PreparePortalPriceView(priceView);
			}
			else
			{
				priceView.SetPrice(GetMerchantRealPurchase(), GetMerchantOldRealPurchase());
			}
		}

		/// <summary>
		/// Returns the merchant price for every shop type, including NormalShop.
		/// </summary>
		public override RealPurchase GetRealPurchase()
		{
			return GetMerchantRealPurchase();
		}

		public override int GetCount() => 1;

		public override bool ContainsResources(ResourceType resourceType) => false;

		public int GetPremiumId() => ShopGoodExtension.PremiumId;

		public int GetSmallPremiumDuration() => ShopGoodExtension.SmallPremium.Duration;

		/// <summary>
		/// Each call wraps the extension's price data in a new RealPurchase.
		/// </summary>
		public RealPurchase GetSmallPremiumRealPurchase() => new RealPurchase(ShopGoodExtension.SmallPremium.RealPurchase);

		public int GetLargePremiumDuration() => ShopGoodExtension.LargePremium.Duration;

		public RealPurchase GetLargePremiumRealPurchase() => new RealPurchase(ShopGoodExtension.LargePremium.RealPurchase);

		public bool IsOfferActive() => Main.Instance.Session.Offers.TryGetOfferPremium() != null;

		public int GetOfferPremiumDuration()
		{
			OfferPremiumWrapper offer = Main.Instance.Session.Offers.TryGetOfferPremium();
			// 0 when no premium offer is active.
			return offer?.Duration ?? 0;
		}

		public RealPurchase GetOfferPremiumRealPurchase()
		{
			OfferPremiumWrapper offer = Main.Instance.Session.Offers.TryGetOfferPremium();
			// null when no premium offer is active.
			return offer?.Offer.GetPurchase();
		}

		/// <summary>
		/// The merchant duration and prices read the same SmallPremium fields as the small premium
		/// getters.
		/// </summary>
		public int GetMerchantDuration() => ShopGoodExtension.SmallPremium.Duration;

		public RealPurchase GetMerchantRealPurchase() => new RealPurchase(ShopGoodExtension.SmallPremium.RealPurchase);

		public RealPurchase GetMerchantOldRealPurchase() => new RealPurchase(ShopGoodExtension.SmallPremium.OldPrice);

		public bool TryCompletePurchase(RealPurchase purchase)
		{
			GetShop().ProcessRealPurchaseGood(this, purchase);
			// Always reports true once the shop has processed the purchase.
			return true;
		}

		protected override IPurchaseAction CreatePurchaseAction() => null;

		public override bool HasInfoButton() => false;

		protected override PremiumGood GetExtension(ShopGood shopGood) => shopGood.GetExtension(PremiumGood.Ext);

		/// <summary>
		/// An empty or missing name lid gives an empty string, without calling Localization.
		/// </summary>
		public string GetLocalizedName() => string.IsNullOrEmpty(ShopGoodExtension.NameLid) ? string.Empty : Localization.Get(ShopGoodExtension.NameLid);

		public string GetLocalizedLongDescription() => string.Empty;

		public string GetIconName() => "goldCastle";

		public BackgroundStateView GetBackgroundState() => BackgroundStateView.Bonus;

		public IEnumerable<IShopGoodBonusViewState> GetBonusViewStates()
		{
			return null;
		}
	}
}

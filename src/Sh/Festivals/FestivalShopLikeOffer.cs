/*
 * Shows a festival shop as one page among the offers: the first visible good the shop lists is the
 * good on sale, and the page lives until the festival's end time. Every query reads the shop again
 * rather than caching the good. So the page turns dead on its own once no visible good is left,
 * and it becomes unshowable when the shop expires or is locked for sale. The Visual settings
 * extension gives the tab icon, the page background and the main screen icon.
 */
using System.Linq;
using Sh.Offers;
using Sh.Settings;
using Sh.UnityUI.Offer;

namespace Sh.Festivals
{
	/// <summary>
	/// A festival shop shown as an offer: its first good on sale fills an offer page until the
	/// festival ends.
	/// </summary>
	public class FestivalShopLikeOffer : IOfferPageContent
	{
		private readonly IFestivalShop _shop;
		private readonly int _endTime;

		public FestivalShopLikeOffer(IFestivalShop shop, int endTime)
		{
			_shop = shop;
			_endTime = endTime;
		}

		private FestivalShopLikeOfferVisual Visual
		{
			get { return _shop.VisualSettings.GetExtension(FestivalShopLikeOfferVisual.Ext); }
		}

		private IShopGoodEntity GetGood()
		{
			// Null entries are skipped. Returns null when the shop lists no visible good, which
			// the liveness and show checks below rely on.
			return _shop.GetShopGoods().FirstOrDefault(good => good != null && good.IsVisibleGood());
		}

		public bool CanShowInDialog()
		{
			return !_shop.IsExpired() && !_shop.LockedForSale() && GetGood() != null;
		}

		public bool IsDeadByCustomLogic()
		{
			return GetGood() == null;
		}

		public bool IsDeadByTime(int additionalMaxTimeToLive)
		{
			// For example, an end time of 1000 with an extra 60 seconds of life makes the offer
			// dead from server time 1060 onwards.
			return _endTime + additionalMaxTimeToLive <= GameTime.ServerTime;
		}

		public bool IsOneShot()
		{
			return false;
		}

		public int GetDeadTime()
		{
			return _endTime;
		}

		public void ShowInTab(OfferPageControlTab offerPageControlTab)
		{
			offerPageControlTab.SetIcon(Visual.TabIcon, true);
			offerPageControlTab.SetExpiredTime(false, _endTime);
		}

		public void ShowInDialog(OfferDescriptionPage currentPage, bool autoShow)
		{
			// Clearing first drops whatever the previous offer left on this shared page before it
			// is filled again.
			currentPage.Clear();
			currentPage.SetBackground(Visual.Background);
			currentPage.SetExpiredTime(false, _endTime);
			var good = GetGood();
			if (good == null)
			{
				currentPage.HideBuyButton();
				return;
			}
			var realPurchase = good.GetRealPurchase();
			// When the good has no real purchase, the button shows an empty price but still calls
			// TryPurchase.
			var price = realPurchase != null ? ShopManager.DiamondPrices.GetPrice(realPurchase) : string.Empty;
			currentPage.SetBuyButton(string.Empty, price, good.TryPurchase);
			currentPage.ShowBuyButton();
		}

		public bool Equals(IOfferPageContent offer)
		{
			var other = offer as FestivalShopLikeOffer;
			// Identity is the shop id alone, so two offers for the same shop with different end
			// times count as equal.
			return other != null && other._shop.Id == _shop.Id;
		}

		public string GetScreenIcon()
		{
			return Visual.MainScreenIcon;
		}

		public bool NeedShowClanEmblem()
		{
			return false;
		}
	}
}

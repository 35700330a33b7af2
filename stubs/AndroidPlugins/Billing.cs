// Stand-in for the device's store billing plugin (a billing service), called through AndroidJavaClass: the store answers the
// products the game asks for, each at the one plain price of its settings, and answers every purchase unpaid (the player does
// not pay); both answers reach the game's ShopManager on a later frame. Nothing here ever pays a purchase.
using System.Globalization;
using System.Linq;
using Sh;
using Sh.Offers;

namespace AndroidPlugins
{
	public static class Billing
	{
		// Every product's price: millionths of the currency.
		public const long PriceMicros = 990000;
		public const string Currency = "USD";

		public static void getProductsInfo(string skus)
		{
			var products = skus.Split(';').Where(sku => sku.Length > 0).Distinct().Select(sku => new ProductsDidFinishedInfo(sku, PriceMicros, Currency)).ToList();
			NativeMessages.Deliver(() => ShopManager.SetDiamondPrices(products));
		}

		public static string getLocalizedPrice(long amountMicros, string currencyCode)
		{
			return (amountMicros / 1000000m).ToString("0.00", CultureInfo.InvariantCulture) + " " + currencyCode;
		}

		public static void buy(string sku)
		{
			NativeMessages.Deliver(() => ShopManager.DiamondPurchaseCompleted(false));
		}
	}
}

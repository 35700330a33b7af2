namespace Sh.Offers
{
	/// <summary>
	/// One product as the store describes it: its SKU and its price in the player's currency, in
	/// millionths of a unit.
	/// </summary>
	public class ProductsDidFinishedInfo
	{
		private readonly string _sku;
		private readonly long _priceAmountMicros;
		private readonly string _currencyCode;

		public ProductsDidFinishedInfo(string sku, long priceAmountMicros, string currencyCode)
		{
			_sku = sku;
			_priceAmountMicros = priceAmountMicros;
			_currencyCode = currencyCode;
		}

		public string GetSku()
		{
			return _sku;
		}

		public string GetLocalizedPrice()
		{
			return MRGSWrapper.GetLocalizedPrice(_priceAmountMicros, _currencyCode);
		}
	}
}

namespace Sh
{
	/// <summary>
	/// Идентификатор не должен генерироваться из этого класса: нарушится логика работы.
	/// </summary>
	public class OfferShopGoodId : ShopGoodId
	{
		private readonly int _id;

		public OfferShopGoodId(int id)
		{
			_id = id;
		}
		
		public override int AsInt()
		{
			return _id;
		}

		public override string AsString()
		{
			// The prefix keeps an offer id apart from a default id with the same number, for
			// example 7 gives "offer_good_7".
			return "offer_good_" + _id;
		}
	}
}

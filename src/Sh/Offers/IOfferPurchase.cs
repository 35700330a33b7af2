/*
 * Performs an offer purchase for a given RealPurchase price.
 */
namespace Sh.Offers
{
	public interface IOfferPurchase
	{
		void Perform(RealPurchase price);
	}
}

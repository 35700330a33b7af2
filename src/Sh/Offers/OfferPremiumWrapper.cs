/*
 * Pairs an offer with one of its premium rewards, so a caller can read the premium duration
 * together with the offer that grants it.
 */
using Sh.ServerInteraction;

namespace Sh.Offers
{
    public class OfferPremiumWrapper
    {
        private readonly IOffer _offer;
        private readonly PremiumReward _premium;

        public OfferPremiumWrapper(IOffer offer, PremiumReward premium)
        {
            _offer = offer;
            _premium = premium;
        }

        public int Duration
        {
            get { return _premium.Duration; }
        }

        public IOffer Offer
        {
            get { return _offer; }
        }
    }
}

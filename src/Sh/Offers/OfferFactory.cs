/*
 * Builds a runtime Offer from a saved OfferState. It looks up the offer's settings by id, picks a
 * shared logic object by the settings' type, and lets that logic hook the new offer before
 * returning it. Missing settings or an unknown type produce an error log and a null result.
 */
using Sh.ServerInteraction;
using Sh.Offers.Logic;
using Sh.Settings;

namespace Sh.Offers
{
    public class OfferFactory
    {
        public Offer Create(OfferState offerState)
        {
            var offer = DataHelper.Offers.GetById(offerState.OfferId);
            if (offer == null)
            {
                Utils.Log.Logger.Error("OfferFactory.Create no offer with id " + offerState.OfferId);
                return null;
            }

            var logic = CreateOfferLogic(offer.Type);
            // logic is null only for an unknown type, and in that case null goes back to the
            // caller instead of an Offer with no behaviour.
            Offer createdOffer = logic == null ? null : new Offer(offer, offerState, logic);
            if (createdOffer != null)
            {
                // The hook runs only after construction succeeds, so the logic always receives a
                // fully built offer.
                logic.OnCreateOffer(createdOffer);
            }
            return createdOffer;
        }

        private IOfferLogic CreateOfferLogic(Sh.Settings.Offer.Types.Type offerType)
        {
            // Each type maps to a static Instance, so one logic object is shared by every offer of
            // that type.
            switch (offerType)
            {
                case Sh.Settings.Offer.Types.Type.REWARDS:
                    return OfferRewardsLogic.Instance;
                case Sh.Settings.Offer.Types.Type.NEXT_WORKER:
                    return OfferNextWorkerLogic.Instance;
                case Sh.Settings.Offer.Types.Type.INSTANT_UPGRADE_ROOMS:
                    return OfferInstantUpgradeRoomsLogic.Instance;
                case Sh.Settings.Offer.Types.Type.TRAIN_UNIT_FOR_EQUIPMENT:
                    return OfferTrainUnitForEquipmentLogic.Instance;
                case Sh.Settings.Offer.Types.Type.NEXT_DIAMOND_PAYMENT:
                    return OfferNextDiamondPaymentLogic.Instance;
                case Sh.Settings.Offer.Types.Type.UPGRADE_SETTLER_POTENTIAL:
                    return OfferUpgradeSettlerPotentialLogic.Instance;
                default:
                    Utils.Log.Logger.Error("OfferFactory.CreateOfferLogic unknown type " + offerType);
                    return null;
            }
        }
    }
}

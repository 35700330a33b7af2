/*
 * Offer-kind behaviour applied to the Offer passed into each call: death check, applying on
 * location, UI rewards for completed or pending state, custom page display, text parameters, a
 * creation hook and building a news message from a notification.
 */
using System.Collections.Generic;
using Sh.News;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Offer;

namespace Sh.Offers.Logic
{
    public interface IOfferLogic
    {
        bool IsDeadByCustomLogic(Offer offer);

        void ApplyOnLocation(Offer offer);

        IList<Reward> GetRewardsForUi(Offer offer, bool completed);

        bool ShouldApplyImmediately();

        void ShowCustomInPage(Offer offer, OfferDescriptionPage page);

        object[] GetOptionalTextParams(Offer offer);

        void OnCreateOffer(Offer offer);

        INewsMessage CreateNewsMessage(Offer offer, Notification notification, bool offerWasApplied);
    }
}

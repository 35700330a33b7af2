/*
 * Offer page content shown in a tab or a dialog, with checks for death by custom logic or time,
 * one-shot state, dead time, screen icon and clan emblem.
 */
using Sh.UnityUI.Offer;

namespace Sh.Offers
{
    public interface IOfferPageContent
    {
        bool CanShowInDialog();
        bool IsDeadByCustomLogic();
        bool IsDeadByTime(int additionalMaxTimeToLive);
        bool IsOneShot();
        int GetDeadTime();
        void ShowInTab(OfferPageControlTab offerPageControlTab);
        void ShowInDialog(OfferDescriptionPage currentPage, bool autoShow);
        bool Equals(IOfferPageContent offer);
        string GetScreenIcon();
        bool NeedShowClanEmblem();
    }
}

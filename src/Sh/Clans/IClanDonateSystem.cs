/*
 * Declares clan donations: requesting a resource under a cooldown, checking and making a donation
 * to a request, and today's donated count with its reset time.
 */
using Sh.Settings;
namespace Sh.Clans
{
    public enum CanDonateResult
    {
        /// <summary>
        /// Success is 0, the default value; each other member names one refusal reason.
        /// </summary>
        Success,

        CannotDonateLocked,
        CannotDonateByPerDayCount,
        CannotDonateByPerBidCount,
        CannotDonateRequestIsFull,
        CannotDonateSelf,
        CannotDonateNotEnoughResources,
    }

    public interface IClanDonateSystem
    {
        bool RequestIsOnCooldown();
        int GetRequestLeftCooldownTime();
        void RequestDonate(ResourceType resourceType);

        CanDonateResult CanDonate(ClanEventRequestDonate clanEvent);
        void TryDonate(ClanEventRequestDonate clanEvent);
        
        int GetDonatedTodayPieces();
        int GetDonatedPiecesResetTime();
    }
}

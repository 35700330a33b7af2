/*
 * Supplies the fixed texts, names and flags for the tourney zone on the travel map, and derives
 * its locked and disabled flags from the tourney manager's current state. Both flags can be true
 * only when that state is TourneyStateUnavailable. The requirements reason means locked, and the
 * maintenance or disabled reasons mean disabled. Any other state or reason leaves the zone neither
 * locked nor disabled. The zone adds no descriptions.
 */
using Sh.Player;
using Sh.ServerInteraction;
using Sh.Tourney;
using Sh.UI;
using UnityEngine;

namespace Sh.UnityUI
{
    public class TourneyZoneViewBuilder : IZoneViewBuilder
    {
        public string TitleLid
        {
            get { return "LID.TravelMap.Arena.Title"; }
        }

        public TitleType LockedTitleType
        {
            get { return TitleType.Tape; }
        }

        public bool IsLocked()
        {
            // The as cast yields null for any other state type, which counts as not locked.
            var state = Main.Instance.Session.TourneyManager.GetState() as Tourney.States.TourneyStateUnavailable;
            if (state == null)
                return false;
            var reason = state.GetReason();

            return reason == ServerInteraction.TourneyStateUnavailable.Types.Reason.TOURNEY_UNAVAILABLE_REASON_REQUIREMENTS;
        }

        public LockType LockedElementType
        {
            get { return LockType.Lock; }
        }

        /// <summary>
        /// Deliberately adds nothing, so the description container stays as the caller left it.
        /// </summary>
        public void BuildDescriptions(Transform descContainer,
            UnityUI.Screens.BattleMap.TravelZoneDescription descPrefab)
        {
        }

        public bool IsDisabled()
        {
            var state = Main.Instance.Session.TourneyManager.GetState() as Tourney.States.TourneyStateUnavailable;
            if (state == null)
                return false;
            var reason = state.GetReason();
            
            return reason == ServerInteraction.TourneyStateUnavailable.Types.Reason.TOURNEY_UNAVAILABLE_REASON_MAINTENANCE ||
                   reason == ServerInteraction.TourneyStateUnavailable.Types.Reason.TOURNEY_UNAVAILABLE_REASON_DISABLED;
        }

        public void SetObjectNames(GameObject mainObject, GameObject buttonObject)
        {
            mainObject.name = "TourneyZone";
            buttonObject.name = "ZoneButton";
        }

        public string GetUnlockAnimationDisplayedKey()
        {
            // The key is returned as written, trailing space included, so anything stored under it
            // must use exactly this string.
            return "TourneyZoneView.UnlockAnimationDisplayedKey ";
        }

        public bool IsFakeSpaceEnabled()
        {
            return false;
        }
    }
}

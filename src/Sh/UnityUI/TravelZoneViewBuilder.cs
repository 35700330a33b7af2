/*
 * Adapts a TravelZone settings record to IZoneViewBuilder for ZoneView. The zone counts as locked
 * when its restrictions fail the simple context, and it is never disabled. While locked it uses a
 * plain-text title and the lock icon. When open it builds description rows from session data for
 * PvE progress, PvP enemies and invasions.
 */
using Sh.Restrictions;
using Sh.Restrictions.Context;
using Sh.Settings;
using Sh.UnityUI.Screens.BattleMap;
using System.Linq;
using UnityEngine;

namespace Sh.UnityUI
{
    public class TravelZoneViewBuilder : IZoneViewBuilder
    {
        private readonly TravelZone _zone;
        private readonly RestrictionsCollection _restrictions;

        public TravelZoneViewBuilder(TravelZone zone)
        {
            _zone = zone;
            // Built once. Each IsLocked call re-checks the same collection, so the result follows
            // the current player state.
            _restrictions = new RestrictionsCollection(_zone.RestrictionsList);
        }

        public string TitleLid
        {
            get { return _zone.Title; }
        }

        public TitleType LockedTitleType
        {
            get { return TitleType.Text; }
        }

        public bool IsLocked()
        {
            return !_restrictions.Check(RestrictionContext.Simple);
        }

        public LockType LockedElementType
        {
            get { return LockType.Lock; }
        }

        public bool IsDisabled()
        {
            return false;
        }

        public void BuildDescriptions(Transform descContainer, TravelZoneDescription descPrefab)
        {
            var passedPointsCount = Main.Instance.Session.TravelMap.PvE.GetPassedPointCountInZone(_zone);
            // Counts only PVE and BOSS points as progress points.
            var pointsCount = _zone.TravelPointsList.Count(point => point.PointType == TravelPoint.Types.Type.PVE || point.PointType == TravelPoint.Types.Type.BOSS);
            // The progress row appears only while points remain. With 3 of 5 passed it shows
            // "3/5", and with 5 of 5 it is omitted.
            if (passedPointsCount < pointsCount) 
            {
                var zoneDescription = Object.Instantiate(descPrefab);
                zoneDescription.Init(TravelZoneDescription.ZoneDescriptionType.PVE_POINTS, Localization.Get("LID.TravelMap.PointCompleted", passedPointsCount + "/" + pointsCount));
                zoneDescription.transform.SetParent(descContainer, false);
            }

            var pvpPoints = Main.Instance.Session.TravelMap.PvP.GetPvpPointsInZone(_zone.ZoneId);
            // The PvP and invasion rows appear only when the zone has at least one entry, and each
            // shows its count.
            if (pvpPoints.Count > 0)
            {
                var zoneDescription = Object.Instantiate(descPrefab);
                zoneDescription.Init(TravelZoneDescription.ZoneDescriptionType.PVP_POINTS, Localization.Get("LID.TravelMap.PvPEnemys", pvpPoints.Count));
                zoneDescription.transform.SetParent(descContainer, false);
            }

            var invasions = Game.Instance.Location.Invasions.GetInvasionsInZone(_zone.ZoneId);
            if (invasions.Count > 0)
            {
                var zoneDescription = Object.Instantiate(descPrefab);
                zoneDescription.Init(TravelZoneDescription.ZoneDescriptionType.INVASIONS, Localization.Get("LID.TravelMap.Invasion", invasions.Count));
                zoneDescription.transform.SetParent(descContainer, false);
            }
        }

        public void SetObjectNames(GameObject mainObject, GameObject buttonObject)
        {
            // For zone 7, the names are "zone_7" and "Zone7Button".
            mainObject.name = string.Format("zone_{0}", _zone.ZoneId);
            buttonObject.name = string.Format("Zone{0}Button", _zone.ZoneId);
        }

        public string GetUnlockAnimationDisplayedKey()
        {
            // Gives one key per zone, such as "new_open_zone_7", which can be used to record that
            // a zone's unlock animation has been shown.
            return "new_open_zone_" + _zone.ZoneId;
        }

        public bool IsFakeSpaceEnabled()
        {
            return false;
        }
    }
}

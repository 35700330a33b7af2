/*
 * Displays one travel-map zone as a clickable tile: its title, and either a lock message built
 * from the zone's unmet restrictions or counters for unfinished PvE points, PvP points and
 * invasions. Init must run first, because it stores the zone, builds the restrictions collection
 * that Refresh, CanSelect and IsAvailable read, and wires the button to report the zone id.
 * Refresh can be called again to rebuild the entries from current map state; it clears old entries
 * before CreateOpenZoneDescriptions decides whether the empty-state label is shown.
 */
using System;
using System.Linq;
using Sh.Restrictions;
using Sh.Restrictions.Context;
using Sh.Settings;
using Sh.UnityUI.Screens.BattleMap;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Screens
{
    public class ZoneView : MonoBehaviour
    {
        [SerializeField]
        private Text _title;
        [SerializeField]
        private TravelZoneDescription _zoneDescriptionPrefab;
        [SerializeField]
        private GridLayoutGroup _descriptions;
        [SerializeField]
        private RectTransform _panelInfoContainer;
        [SerializeField]
        private RectTransform _nothingHappendLabel;
        [SerializeField]
        private Button _button;

        private TravelZone _zone;
        private RestrictionsCollection _restrictions;

        public void Init(TravelZone zone, Action<int> onZoneClicked)
        {
            _zone = zone;
            _restrictions = new RestrictionsCollection(_zone.RestrictionsList, RestrictionContext.Simple);
            // A fresh click event replaces whatever listeners the button had, so calling Init
            // again does not stack callbacks.
            var eventDelegate = new Button.ButtonClickedEvent();
            eventDelegate.AddListener(() => onZoneClicked(_zone.ZoneId));
            _button.onClick = eventDelegate;
            _title.text = Localization.Get(zone.Title);
            Refresh();
        }

        public void Refresh()
        {
            _nothingHappendLabel.gameObject.SetActive(false);
            // Each child is detached before Destroy because Destroy only takes effect at the end
            // of the frame; without SetParent(null) childCount would not drop and the loop would
            // not end.
            while (_descriptions.transform.childCount > 0)
            {
                var c = _descriptions.transform.GetChild(0);
                c.SetParent(null);
                Destroy(c.gameObject);
            }

            if (_restrictions.IsComplete())
            {
                CreateOpenZoneDescriptions();
            }
            else
            {
                var labelDescription = Instantiate(_zoneDescriptionPrefab);
                var allDescriptions = _restrictions.GetAllRestrictionDescriptions();
                // Every description is prefixed by a newline, so descriptions A and B give
                // "\nA\nB" and the text starts with an empty line; an empty list gives an empty
                // string.
                var altogether = allDescriptions.Aggregate(string.Empty, (current, description) => current + "\n" + description);
                labelDescription.Init(TravelZoneDescription.ZoneDescriptionType.LOCKED, altogether);
                labelDescription.transform.SetParent(_descriptions.transform, false);
            }
        }

        private void CreateOpenZoneDescriptions()
        {
            var passedPvePoints = Main.Instance.TravelMap.PvE.GetPassedPointCountInZone(_zone);
            // Boss points count as PvE; the counter is shown only while some remain, so 3 of 5
            // passed shows "3/5" and 5 of 5 hides it.
            var pveCount = _zone.TravelPointsList.Count(point => point.PointType == TravelPoint.Types.Type.PVE || point.PointType == TravelPoint.Types.Type.BOSS);
            if (passedPvePoints < pveCount)
            {
                var labelPveCount = Instantiate(_zoneDescriptionPrefab);
                labelPveCount.Init(TravelZoneDescription.ZoneDescriptionType.PVE_POINTS, Localization.Get("LID.TravelMap.PointCompleted", passedPvePoints + "/" + pveCount));
                labelPveCount.transform.SetParent(_descriptions.transform, false);
            }
            var pvpDetected = Main.Instance.TravelMap.PvP.GetPvpPointsInZone(_zone.ZoneId).Count;
            if (pvpDetected > 0)
            {
                var pvpInfo = Instantiate(_zoneDescriptionPrefab);
                pvpInfo.Init(TravelZoneDescription.ZoneDescriptionType.PVP_POINTS, Localization.Get("LID.TravelMap.PvPEnemys", pvpDetected));
                pvpInfo.transform.SetParent(_descriptions.transform, false);
            }
            int invasionPoints = Game.Instance.Location.Invasions.GetInvazionsInZone(_zone.ZoneId).Count;
            if (invasionPoints > 0)
            {
                var invasionLabel = Instantiate(_zoneDescriptionPrefab);
                invasionLabel.Init(TravelZoneDescription.ZoneDescriptionType.INVASIONS, Localization.Get("LID.TravelMap.Invasion", invasionPoints));
                invasionLabel.transform.SetParent(_descriptions.transform, false);
            }
            // Relies on Refresh having emptied the container: zero children means no counter
            // applied, so the empty-state label is shown.
            if (_descriptions.transform.childCount == 0)
            {
                _nothingHappendLabel.gameObject.SetActive(true);
            }
        }

        public bool CanSelect()
        {
            // The zone is null only before Init has run.
            if (_zone == null)
            {
                return false;
            }
            if (!_restrictions.IsComplete())
            {
                // A locked zone shows each unmet restriction as its own message before refusing
                // selection.
                foreach (var description in _restrictions.GetAllRestrictionDescriptions())
                {
                    Main.Instance.GuiManager.ShowMessage(description);
                }
                return false;
            }
            return true;
        }

        public TravelZone GetTravelZone()
        {
            return _zone;
        }

        public bool IsAvailable()
        {
            // Unlike CanSelect, this has no null check and shows nothing, so it needs Init to have
            // run.
            return _restrictions.IsComplete();
        }

        public void ShowInfoPanel(bool value)
        {
            _panelInfoContainer.gameObject.SetActive(value);
        }
    }
}

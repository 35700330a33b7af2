/*
 * Hosts one travel point on the map. Init hands this view to TravelPointConcreteView.Create and
 * stores the PvE, PvP or festival view it returns. CreateWaypoints and GetTitileTransform both
 * read that stored view, so Init must run first.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.UnityUI.Screens;
using Sh.UnityUI.Screens.BattleMap;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UI.BattleMap
{
    public class TravelPointView : BaseMapPointView
    {
        [SerializeField] internal TravelPointPveView PvePrefab;
        [SerializeField] internal TravelPointPvpView PvpPrefab;
        [SerializeField] internal TravelPointFestivalView FestivalViewPrefab;

        [SerializeField] private Image _closeWaypoint;
        [SerializeField] private Image _openWaypoint;
        [SerializeField] private RectTransform _waypointsContainer;

        public void Init(BattleMapScreen baseScreen, TravelPoint point, int zoneId, bool underInvasion)
        {
            _concreteView = TravelPointConcreteView.Create(this, baseScreen, point, zoneId, underInvasion);
        }

        public IList<Image> CreateWaypoints(Camera mapCamera)
        {
            var waypoints = new List<Image>();

            // The cast requires the stored view to be a TravelPointConcreteView; any other type
            // throws InvalidCastException.
            var view = (TravelPointConcreteView) _concreteView;

            // Completed points use the open waypoint image and all others the closed one, with one
            // clone for each waypoint.
            var waypointView = view.IsComplete() ? _openWaypoint : _closeWaypoint;
            foreach (var waypoint in view.WaypointsList)
            {
                var wpointClone = Instantiate(waypointView);
                wpointClone.gameObject.SetActive(true);
                wpointClone.transform.SetParent(_waypointsContainer, false);
                // Projects each waypoint's world coordinates to screen space through the map
                // camera and sets the result as the clone's position.
                wpointClone.rectTransform.position = mapCamera.WorldToScreenPoint(new Vector3(waypoint.X, waypoint.Y, waypoint.Z));
                waypoints.Add(wpointClone);
            }

            return waypoints;
        }

        public RectTransform GetTitileTransform()
        {
            return _concreteView.TitleTransform;
        }
    }
}

/*
 * Owns the battle map views and keeps at most one of them current. Init loads the global map once
 * and hides it; after that it is only shown and hidden. Zone, coop and clan war maps are
 * instantiated from Resources on each show and destroyed by HideView, and every show first hides
 * the current view. Clicks on the global map are forwarded to the session's travel map, tourney,
 * crusade and coop managers. Init must run before ShowGlobalMap, and Dispose destroys both the
 * current view and the global map.
 */
using Sh.ClientCore.Scripts.UnityUI.Screens.BattleMap;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Portal;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.BattleMap
{
    /// <summary>
    /// Loads and shows the map views of our location one at a time: the global map, a zone map,
    /// the coop zone map or the clan war map. The global map is kept once loaded; the others are
    /// destroyed when hidden. Clicks on the global map are routed from here.
    /// </summary>
    public class BattleMapViewController
    {
        private const string PrefabsPath = "Prefabs/BattleMap/";
        private const string GlobalMapPrefab = "GlobalMap";
        private const string ZoneMapPrefab = "ZoneMap_";
        private const string CoopZoneMapPrefab = "CoopZoneMap";
        private const string ClanWarMapPrefab = "ClanWarMap";
        private const string TourneyFightAnimationPrefab = "TourneyFightAnimation";

        /// <summary>
        /// Loaded in Init and kept until Dispose, whether shown or not.
        /// </summary>
        private GlobalMapView _globalMap;
        /// <summary>
        /// The global map, a loaded map, or null when nothing is shown.
        /// </summary>
        private BattleMapView _currentView;

        public GameObject TourneyFightAnimation { get; private set; }

        public Camera GlobalMapCamera
        {
            get { return _globalMap != null ? _globalMap.mainCamera : null; }
        }

        public void Init()
        {
            _globalMap = Load<GlobalMapView>(GlobalMapPrefab);
            if (_globalMap != null)
            {
                _globalMap.gameObject.SetActive(false);
                _globalMap.OnZoneClicked += OnZoneClicked;
                _globalMap.OnPortalClicked += OnPortalClicked;
                _globalMap.OnTourneyClicked += OnTourneyClicked;
                _globalMap.OnCrusadeShipClicked += OnCrusadeShipClicked;
                _globalMap.OnCoopZoneClicked += OnCoopZoneClicked;
                _globalMap.OnFestivalZoneClicked += OnFestivalZoneClicked;
                var animation = Resources.Load<GameObject>(PrefabsPath + TourneyFightAnimationPrefab);
                if (animation != null)
                {
                    // Parented under the global map, so it is destroyed with it in Dispose.
                    TourneyFightAnimation = Object.Instantiate(animation, _globalMap.transform, false);
                    TourneyFightAnimation.SetActive(false);
                }
            }
        }

        public void Dispose()
        {
            // Hiding first destroys a current view that is not the global map; the global map
            // itself is destroyed next.
            HideView();
            if (_globalMap != null)
            {
                Object.Destroy(_globalMap.gameObject);
                _globalMap = null;
            }
        }

        public GlobalMapView ShowGlobalMap()
        {
            HideView();
            if (_globalMap != null)
            {
                _globalMap.gameObject.SetActive(true);
                _currentView = _globalMap;
            }

            return _globalMap;
        }

        public BattleMapView ShowZoneMap(int zoneId)
        {
            // Example: zone 3 loads "Prefabs/BattleMap/ZoneMap_3".
            return Show(Load<BattleMapView>(ZoneMapPrefab + zoneId));
        }

        public BattleMapView ShowCoopZoneMap()
        {
            return Show(Load<BattleMapView>(CoopZoneMapPrefab));
        }

        public BattleMapView ShowClanWarMap()
        {
            return Show(Load<BattleMapView>(ClanWarMapPrefab));
        }

        public void HideView()
        {
            if (_currentView == null)
            {
                return;
            }

            // The global map is only deactivated and kept for reuse. Any other view is destroyed,
            // so its next show loads a fresh copy.
            if (_currentView == _globalMap)
            {
                _globalMap.gameObject.SetActive(false);
            }
            else
            {
                Object.Destroy(_currentView.gameObject);
            }

            _currentView = null;
        }

        public GlobalMapTouchHandler TryGetTouchHandler()
        {
            var camera = GlobalMapCamera;
            // The handler is searched from the camera's root object down, not only under the
            // camera itself.
            return camera == null ? null : camera.transform.root.GetComponentInChildren<GlobalMapTouchHandler>();
        }

        /// <summary>
        /// Keeps where the global map camera looks, so the map opens there next time.
        /// </summary>
        public void TrySnapGlobalCameraParameters()
        {
            // Camera parameters are saved only while the global map is the shown view.
            if (_currentView != _globalMap || _globalMap == null)
            {
                return;
            }

            var touchHandler = TryGetTouchHandler();
            if (touchHandler != null)
            {
                Main.Instance.Session.TravelMap.SetCameraParameters(touchHandler.Parameters);
            }
        }

        public void EnableCoopHeroView(bool locked)
        {
            if (_globalMap == null || _globalMap.coopHeroAnchor == null)
            {
                return;
            }

            // A locked hero hides the anchor. Either way, the hero view is given the global map
            // camera on every call.
            _globalMap.coopHeroAnchor.gameObject.SetActive(!locked);
            var heroView = _globalMap.coopHeroAnchor.GetComponentInChildren<MapCoopHeroView>();
            if (heroView != null)
            {
                heroView.Init(GlobalMapCamera);
            }
        }

        public void OnZoneClicked(int zoneId)
        {
            // The camera is saved before the switch, because once another view is current the save
            // does nothing.
            TrySnapGlobalCameraParameters();
            Main.Instance.Session.TravelMap.ShowZoneMap(zoneId);
        }

        public void OnPortalClicked()
        {
            Main.Instance.Session.TravelMap.Portal.TryOpenUi();
        }

        public void OnTourneyClicked()
        {
            Main.Instance.Session.TourneyManager.TryOpenUi();
        }

        public void OnCrusadeShipClicked()
        {
            Main.Instance.Session.CrusadeManager.TryOpenUi();
        }

        public void OnCoopZoneClicked()
        {
            Main.Instance.Session.Coop.ViewHolder.ShowCurrentView();
        }

        /// <summary>
        /// Opens the map of the festival zone that is active now; none is active: nothing happens.
        /// </summary>
        public void OnFestivalZoneClicked()
        {
            // The first zone found that is active by time wins.
            foreach (var zone in Main.Instance.Session.TravelMap.FestivalZones.GetFestivalZones())
            {
                if (zone.IsActiveByTime)
                {
                    OnZoneClicked(zone.ZoneId);
                    return;
                }
            }
        }

        private BattleMapView Show(BattleMapView view)
        {
            // Passing null, which Load returns for a missing prefab, leaves no view current.
            HideView();
            _currentView = view;
            return view;
        }

        private static T Load<T>(string name) where T : BattleMapView
        {
            var prefab = Resources.Load<GameObject>(PrefabsPath + name);
            if (prefab == null)
            {
                Logger.Error("BattleMapViewController no map prefab " + name);
                return null;
            }

            // Each call makes a new instance, which the caller then keeps as the current view.
            return Object.Instantiate(prefab).GetComponent<T>();
        }
    }
}

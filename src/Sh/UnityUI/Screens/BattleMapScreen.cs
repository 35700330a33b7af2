/*
 * Runs the battle map screen, which has two modes. The global map gets a ZoneView marker for each
 * default travel zone and for the tourney, festival, crusade and coop zones. The zone map gets a
 * TravelPointView for each travel point of the chosen zone. Every marker is pinned to a world
 * position taken from a collider, through GlobalMapAnchoredObject. Each Init call runs Cleanup
 * first, so the screen can switch between the two modes, and `_selectedZone` tells Refresh which
 * mode is live. Zone-unlock animations are tracked per zone and polled in Update until they
 * finish. PvP point responses are cached per point id and passed on through a static event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.BattleMap;
using Sh.Festivals.TravelZone;
using Sh.LocationState;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Tutorial;
using Sh.UI.BattleMap;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Dialogs.Invasions;
using Sh.UnityUI.Dialogs.PveActionProgress;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Screens.BattleMap;
using Sh.UnityUI.Tutorial;
using Sh.Utils;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Sh.ClientCore.Scripts.UnityUI.Screens.BattleMap;
using Random = UnityEngine.Random;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Screens
{
    /// <summary>
    /// The screen is never cached (ShouldBeCached returns false), so each opening builds a new
    /// instance and runs Awake again; the back action is the same as OnClose.
    /// </summary>
    public class BattleMapScreen : BaseScreen
    {
        #region Delegates

        /// <summary>
        /// The zone id passed is `_selectedZone.ZoneId` at the moment the response reaches
        /// RefreshPvpInfo.
        /// </summary>
        public delegate void InfoResponseGotDelegate(int zoneId, PvpPointInfoResponse response);

        #endregion

        /// <summary>
        /// Raised only from RefreshPvpInfo, and only when the responding point has a view on the
        /// current zone map.
        /// </summary>
        public static event InfoResponseGotDelegate PvpPointInfoResponseGot;

        /// <summary>
        /// Default-zone markers on the global map, keyed by zone id. InitTravelZoneView fills it,
        /// Refresh updates it while no zone is selected, and Cleanup destroys and clears it.
        /// </summary>
        private readonly Dictionary<int, ZoneView> _zoneInfos = new Dictionary<int, ZoneView>();
        /// <summary>
        /// Point views on the zone map, keyed by travel point id. CreatePointView uses Add, so a
        /// repeated id within one zone throws; Cleanup empties it before the next map is built.
        /// </summary>
        private readonly Dictionary<int, TravelPointView> _pointsViews = new Dictionary<int, TravelPointView>();
        /// <summary>
        /// PvP responses keyed by PvpPointId. RefreshPvpInfo stores only the first response per id,
        /// and a later one is stored only after ClearCache has removed the entry.
        /// </summary>
        private readonly Dictionary<int, PvpPointInfoResponse> _cachedPvpInfos = new Dictionary<int, PvpPointInfoResponse>();
        /// <summary>
        /// Cloud-unlock animations still playing, keyed by zone id. Update removes the finished
        /// ones, and ClearUnlockAnimations removes all of them on disable or cleanup.
        /// </summary>
        private readonly Dictionary<int, UnlockZoneAnimationData> _currentUnlockAnimation = new Dictionary<int, UnlockZoneAnimationData>();

        [SerializeField] private TravelPointView _travelPointPrefab;
        [SerializeField] private RectTransform _travelPointsContainer;
        [SerializeField] private Button _backButton;
        [SerializeField] private Button _homeButton;
        [SerializeField] private RectTransform _pointBack;
        [SerializeField] private ScreenHUD _hud;
        [SerializeField] private GameObject _unlockAnimation;
        [SerializeField] private RectTransform _waypoints;
        [SerializeField] private RectTransform _zoneInfosContainer;
        [SerializeField] private Button _portalButton;
        [SerializeField] private ZoneView _zoneInfoPrefab;
        [SerializeField] private RectTransform _tourneyRect;
        [SerializeField] private PveActivityIcon _activityIconPrefab;
        [SerializeField] private RectTransform _activityIconsLayout;
        [SerializeField] private RectTransform _festivalZoneRect;
        [SerializeField] private PveProgressHud _pveProgressHud;
        [SerializeField] private RectTransform _pointsTitlesContainer;
        [SerializeField] private RectTransform _crusadeRect;
        [SerializeField] private RectTransform _coopRect;

        /// <summary>
        /// Each of the four special-zone markers is null until its Init method runs, and Cleanup
        /// destroys it and sets it back to null.
        /// </summary>
        private ZoneView _tourneyZoneInfo;
        private ZoneView _crusadeZoneView;
        private ZoneView _festivalZoneInfo;
        private ZoneView _coopZoneView;
        /// <summary>
        /// The last map view passed to InitGlobalMap or InitZoneMap; its camera is the one used for
        /// the blurred background.
        /// </summary>
        private BattleMapView _currentView;
        /// <summary>
        /// Null on the global map and set by InitZoneMap; Refresh chooses its branch by this value.
        /// </summary>
        private TravelZone _selectedZone;

        /// <summary>
        /// A lock from CameraNavigator that hides the location; it is taken in Awake only if a
        /// navigator exists and is released in OnDisable.
        /// </summary>
        private LockRequest _hideCameraRequest;
        private BattleMapViewController _viewController;

        /// <summary>
        /// Created in Awake. OnDestroy destroys each manager and removes it from the timed-object
        /// collection.
        /// </summary>
        private List<IPveActivityProgressManager> _pveActivityProgressManagers;

        #region Events

        /// <summary>
        /// Raised at the end of every Refresh, whichever branch ran.
        /// </summary>
        public static event Action OnRefresh;

        #endregion

        #region MonoBehaviour functions

        /// <summary>
        /// Subscribes to the travel-map and PvP events that OnDestroy later unsubscribes, builds
        /// the PvE progress managers, and defers the tutorial hookup by one frame.
        /// </summary>
        protected void Awake()
        {
            Main.Instance.Session.TravelMap.PvP.PvpInfoUpdated += RefreshPvpInfo;
            Main.Instance.Session.TravelMap.TravelMapUpdated += Refresh;

            _viewController = Game.Instance.Location.BattleMapViews;

            if (Game.Instance != null)
            {
                _pveActivityProgressManagers = CreatePveActivityProgressManagers();

                if (Game.Instance.CameraNavigator != null)
                {
                    _hideCameraRequest = Game.Instance.CameraNavigator.HideLocationForPerformance();
                }
            }

            // Keeps the screen HUD's resource display in step with the PvE progress HUD; OnDestroy
            // removes this handler.
            _pveProgressHud.ResourcesVisivilityChanged += OnResourcesVisibilityChanged;

            StartCoroutine(AddTutorialEndListener());
        }

        private IEnumerator AddTutorialEndListener()
        {
            //dirty: wait for tutorial GUI to be initialized
            yield return null;

            // If no tutorial view exists at this point, OnTutorialEnded is never attached for this
            // screen instance.
            TutorialViewController tutorialView = Main.Instance.GuiManager.TutorialGui.GetTutorialView();
            if (tutorialView != null)
            {
                tutorialView.OnClosed += OnTutorialEnded;
            }
        }

        /// <summary>
        /// Closing the tutorial hides the highlight rects, just as clicking a highlighted zone
        /// does.
        /// </summary>
        private void OnTutorialEnded()
        {
            DisableAllTutorialGuiObjects();
        }

        private void OnResourcesVisibilityChanged()
        {
            _hud.SetResourcesVisibility(_pveProgressHud.GetResourcesVisibility());
        }

        /// <summary>
        /// Builds one invasion manager, which gets its own icon, and one festival manager for each
        /// festival zone provider; the festival managers get the shared progress HUD instead of an
        /// icon. Each manager calls Refresh back and is registered as a timed behaviour. With no
        /// festival zones, the list holds only the invasion manager.
        /// </summary>
        private List<IPveActivityProgressManager> CreatePveActivityProgressManagers()
        {
            var list = new List<IPveActivityProgressManager>();

            // invasions
            IPveActivityProgressManager invasionsManager = new InvasionProgressManager();
            invasionsManager.SetRefreshAction(Refresh);
            invasionsManager.SetPveActivityIcon(AddPveActivityIcon(invasionsManager));
            Game.Instance.TimedGameObjectsCollection.AddBehaviour(invasionsManager);
            list.Add(invasionsManager);

            // festivals
            FestivalTravelZonesManager festivalsManager = Main.Instance.Session.TravelMap.FestivalZones;

            foreach (FestivalContentTravelZoneProvider provider in festivalsManager.GetFestivalZones())
            {
                FestivalTravelZoneProgressManager contentManager = new FestivalTravelZoneProgressManager(provider);
                contentManager.SetRefreshAction(Refresh);
                contentManager.SetPveProgressHud(_pveProgressHud);
                Game.Instance.TimedGameObjectsCollection.AddBehaviour(contentManager);
                list.Add(contentManager);
            }

            return list;
        }

        /// <summary>
        /// The icon starts active only if the manager reports it should be shown. SetParent with
        /// false keeps the layout group's local placement instead of the prefab's world position.
        /// </summary>
        private PveActivityIcon AddPveActivityIcon(IPveActivityProgressManager manager)
        {
            PveActivityIcon icon = Instantiate(_activityIconPrefab);
            icon.Init(manager);
            icon.gameObject.SetActive(manager.NeedShowPveIcon());
            icon.transform.SetParent(_activityIconsLayout, false);
            return icon;
        }

        /// <summary>
        /// Clears any unlock overlays and releases the camera-hide lock through a ref, so the
        /// screen shows no leftover animation or hidden location while it is disabled.
        /// </summary>
        protected void OnDisable()
        {
            ClearUnlockAnimations();
            LockRequest.UnlockReference(ref _hideCameraRequest);
        }

        /// <summary>
        /// Tears down in this order: event handlers, the PvP cache, any open TravelInfoDialog, the
        /// PvE managers, every map view through Cleanup, and finally the tutorial close handler.
        /// </summary>
        protected void OnDestroy()
        {
            Main.Instance.Session.TravelMap.TravelMapUpdated -= Refresh;
            Main.Instance.Session.TravelMap.PvP.PvpInfoUpdated -= RefreshPvpInfo;

            _cachedPvpInfos.Clear();

            _pveProgressHud.ResourcesVisivilityChanged -= OnResourcesVisibilityChanged;

            Main.Instance.GuiManager.TryPerformActionOnActiveDialog<TravelInfoDialog>(
                dialog => { dialog.Hide(false); });

            if (_pveActivityProgressManagers != null)
            {
                foreach (IPveActivityProgressManager pveActivityProgressManager in _pveActivityProgressManagers)
                {
                    pveActivityProgressManager.Destroy();
                    // Game.Instance is checked here because it may no longer exist while the
                    // screen is being destroyed.
                    if (Game.Instance != null)
                    {
                        Game.Instance.TimedGameObjectsCollection.RemoveBehaviour(pveActivityProgressManager);
                    }
                }

                _pveActivityProgressManagers.Clear();
            }

            Cleanup();

            TutorialViewController tutorialView = Main.Instance.GuiManager.TutorialGui.GetTutorialView();
            if (tutorialView != null)
            {
                tutorialView.OnClosed -= OnTutorialEnded;
            }
        }

        public void SetResourcesVisible(bool visible)
        {
            _hud.SetResourcesVisible(visible);
        }

        /// <summary>
        /// Destroys every tracked animation first and clears the dictionary afterwards, so the
        /// collection is not changed while it is being enumerated.
        /// </summary>
        private void ClearUnlockAnimations()
        {
            foreach (var kvp in _currentUnlockAnimation)
            {
                DestroyUnlockAnimation(kvp.Value);
            }

            _currentUnlockAnimation.Clear();
        }

        /// <summary>
        /// Stops the cloud animator, hides the cloud object, shows the zone's description panel
        /// again and destroys the lock overlay.
        /// </summary>
        private static void DestroyUnlockAnimation(UnlockZoneAnimationData u)
        {
            u.Animator.enabled = false;
            u.Animator.gameObject.SetActive(false);
            u.ZoneView.ShowDescriptionsPanel(true);
            Destroy(u.LockObject);
        }
        #endregion

        #region UI Callbacks

        /// <summary>
        /// Calls TrySnapGlobalCameraParameters before the location state switches to the default
        /// state.
        /// </summary>
        public void OnClose()
        {
            _viewController.TrySnapGlobalCameraParameters();
            Game.Instance.Location.StateManager.SetState(MainStateDefault.Instance);
        }

        #endregion

        #region BaseScreen

        public override void HandleBack()
        {
            OnClose();
        }

        public override bool ShouldBeCached()
        {
            return false;
        }

        #endregion

        #region GameController functions

        /// <summary>
        /// Cleanup runs first; it also hides `_zoneInfosContainer` and resets `_selectedZone`, so
        /// the container is switched back on here. The PvP cache is cleared on every return to the
        /// global map. Camera parameters are applied last, after every marker exists.
        /// </summary>
        public void InitGlobalMap(GlobalMapView globalMapView, GameObject tourneyAnimation)
        {
            Cleanup();

            _cachedPvpInfos.Clear();
            _selectedZone = null;
            _currentView = globalMapView;

            _zoneInfosContainer.gameObject.SetActive(true);

            // Only DEFAULT zones get per-zone markers here; the special zones are built by their
            // own Init methods.
            List<TravelZone> travelZones = DataHelper.TravelMap.GetTravels().Where(z => z.Type == TravelZone.Types.ZoneType.DEFAULT).ToList();

            foreach (TravelZone zone in travelZones)
            {
                InitTravelZoneView(globalMapView, zone);
            }

            var portalWorldPos = globalMapView.portalAnchor.transform.position;
            // The portal's tutorial highlight is pinned to the portal anchor, and
            // EnableTutorialGuiObject shows it only while a tutorial runs.
            StartCoroutine(EnableTutorialGuiObject(_portalButton.transform, portalWorldPos));

            InitTourneyZoneView(globalMapView, tourneyAnimation);
            InitFestivalZoneView(globalMapView);
            InitCrusadeZoneView(globalMapView);
            InitCoopZoneView(globalMapView);

            SetGlobalMapCameraParameters();
        }

        /// <summary>
        /// If the travel map controller holds stored camera parameters, they are applied; otherwise
        /// the touch handler refreshes itself. The handler is looked up among the children of the
        /// global camera's root object.
        /// </summary>
        private void SetGlobalMapCameraParameters()
        {
            BattleMapController btlMapController = Main.Instance.Session.TravelMap;
            var touchHandler = _viewController.GlobalMapCamera.transform.root.GetComponentInChildren<GlobalMapTouchHandler>();

            if (btlMapController.CameraParameters != null)
            {
                touchHandler.SetParameters(btlMapController.CameraParameters);
            }
            else
            {
                touchHandler.Refresh();
            }
        }
        /// <summary>
        /// Built only while a festival zone is active; otherwise `_festivalZoneInfo` stays null and
        /// the festival highlight is never pinned. Unlike the tourney, crusade and coop markers,
        /// this marker gets its click handler here. It uses the collider at index 9.
        /// </summary>
        private void InitFestivalZoneView(GlobalMapView globalMapView)
        {
            if (!Main.Instance.Session.TravelMap.FestivalZones.HasActive())
            {
                return;
            }

            IZoneViewBuilder builder = new FestivalZoneViewBuilder();

            _festivalZoneInfo = CreateZoneInfoView();
            _festivalZoneInfo.Init(builder);
            _festivalZoneInfo.SetClickHandler(OnFestivalZoneClicked);

            TravelZoneCollider collider = globalMapView.zoneColliders[9];
            Collider c = collider.GetComponent<Collider>();
            // The world position is the collider's bounds center plus the collider's own
            // uiAnchorOffset; GlobalMapAnchoredObject keeps the marker at that point as seen by
            // the global map camera.
            Vector3 infoPosition = c.bounds.center + collider.uiAnchorOffset;

            var anchored = _festivalZoneInfo.gameObject.AddComponent<GlobalMapAnchoredObject>();
            anchored.Init(_zoneInfosContainer, Game.Instance.Location.BattleMapViews.GlobalMapCamera, infoPosition);

            StartCoroutine(EnableTutorialGuiObject(_festivalZoneRect, infoPosition));

            // Moving the marker to the first sibling place draws it beneath the markers that come
            // later in the container.
            _festivalZoneInfo.transform.SetAsFirstSibling();
        }

        /// <summary>
        /// The tourney marker, at collider index 8, has three states: a locked marker moves 1.65
        /// right, a disabled one moves 2.5 right, and an unlocked one turns on the tourney
        /// animation object and may play the unlock animation.
        /// </summary>
        private void InitTourneyZoneView(GlobalMapView globalMapView, GameObject tourneyAnimation)
        {
            IZoneViewBuilder builder = new TourneyZoneViewBuilder();

            _tourneyZoneInfo = CreateZoneInfoView();
            _tourneyZoneInfo.Init(builder);

            TravelZoneCollider collider = globalMapView.zoneColliders[8];
            Collider c = collider.GetComponent<Collider>();
            Vector3 infoPosition = c.bounds.center + collider.uiAnchorOffset;

            // The animation object is hidden first, so only the unlocked branch leaves it visible.
            tourneyAnimation.SetActive(false);
            if (builder.IsLocked())
            {
                infoPosition = infoPosition + new Vector3(1.65f, 0, 0);
            }
            else if (builder.IsDisabled())
            {
                infoPosition = infoPosition + new Vector3(2.5f, 0, 0);
            }
            else
            {
                string key = builder.GetUnlockAnimationDisplayedKey();
                // The account-level flag is saved before the animation is shown, so the animation
                // appears only once per account even if the screen closes while it plays.
                var unlockAnimationDisplayed = SharedData.AccountDependent.LoadBool(key);
                if (!unlockAnimationDisplayed)
                {
                    SharedData.AccountDependent.SaveBool(key, true);
                    ShowUnlockAnimation(_tourneyZoneInfo.transform);
                }
                tourneyAnimation.SetActive(true);
            }

            var anchored = _tourneyZoneInfo.gameObject.AddComponent<GlobalMapAnchoredObject>();
            anchored.Init(_zoneInfosContainer, Game.Instance.Location.BattleMapViews.GlobalMapCamera, infoPosition);
            _tourneyZoneInfo.transform.SetAsFirstSibling();

            StartCoroutine(EnableTutorialGuiObject(_tourneyRect, infoPosition));
        }

        /// <summary>
        /// The coop marker, at collider index 17, has no unlock animation: a locked marker moves
        /// 0.5 left and a disabled one 2.5 right. The locked flag also goes to EnableCoopHeroView.
        /// </summary>
        private void InitCoopZoneView(GlobalMapView globalMapView)
        {
            IZoneViewBuilder builder = new CoopZoneViewBuilder();

            _coopZoneView = CreateZoneInfoView();
            _coopZoneView.Init(builder);

            TravelZoneCollider collider = globalMapView.zoneColliders[17];
            Collider c = collider.GetComponent<Collider>();
            Vector3 infoPosition = c.bounds.center + collider.uiAnchorOffset;

            var locked = builder.IsLocked();
            if (locked)
            {
                infoPosition = infoPosition + new Vector3(-0.5f, 0, 0);
            }
            else if (builder.IsDisabled())
            {
                infoPosition = infoPosition + new Vector3(2.5f, 0, 0);
            }

            Game.Instance.Location.BattleMapViews.EnableCoopHeroView(locked);

            var anchored = _coopZoneView.gameObject.AddComponent<GlobalMapAnchoredObject>();
            anchored.Init(_zoneInfosContainer, Game.Instance.Location.BattleMapViews.GlobalMapCamera, infoPosition);
            _coopZoneView.transform.SetAsFirstSibling();

            StartCoroutine(EnableTutorialGuiObject(_coopRect, infoPosition));
        }

        /// <summary>
        /// The crusade marker, at collider index 10, follows the tourney's locked and disabled
        /// offsets. When unlocked while CrusadeManager.HasActive is true, the marker moves 6 right;
        /// the flag is then saved without playing the plain animation, so this path never shows
        /// that animation later.
        /// </summary>
        private void InitCrusadeZoneView(GlobalMapView globalMapView)
        {
            IZoneViewBuilder builder = new CrusadeZoneViewBuilder();

            _crusadeZoneView = CreateZoneInfoView();
            _crusadeZoneView.Init(builder);

            TravelZoneCollider collider = globalMapView.zoneColliders[10];
            Collider c = collider.GetComponent<Collider>();
            Vector3 infoPosition = c.bounds.center + collider.uiAnchorOffset;

            if (builder.IsLocked())
            {
                infoPosition = infoPosition + new Vector3(1.65f, 0, 0);
            }
            else if (builder.IsDisabled())
            {
                infoPosition = infoPosition + new Vector3(2.5f, 0, 0);
            }
            else
            {
                var moveOnRightSideForCrusadePointer = Main.Instance.Session.CrusadeManager.HasActive;
                if (moveOnRightSideForCrusadePointer)
                {
                    infoPosition = infoPosition + new Vector3(6f, 0, 0);
                }

                string key = builder.GetUnlockAnimationDisplayedKey();
                var unlockAnimationDisplayed = SharedData.AccountDependent.LoadBool(key);
                if (!unlockAnimationDisplayed)
                {
                    SharedData.AccountDependent.SaveBool(key, true);

                    // if crusade is now not active - we show simple unlock animation
                    // otherwise - animation will be shown by crusade ship with active campaign
                    if (!moveOnRightSideForCrusadePointer)
                    {
                        ShowUnlockAnimation(_crusadeZoneView.transform);
                    }
                }
            }

            var anchored = _crusadeZoneView.gameObject.AddComponent<GlobalMapAnchoredObject>();
            anchored.Init(_zoneInfosContainer, Game.Instance.Location.BattleMapViews.GlobalMapCamera, infoPosition);

            StartCoroutine(EnableTutorialGuiObject(_crusadeRect, infoPosition));
            _crusadeZoneView.transform.SetAsFirstSibling();
        }

        /// <summary>
        /// Waits one frame. Only if a tutorial is running or one is being scheduled does it refresh
        /// the touch handler, snap the camera, activate the rect and pin it to the given world
        /// position; otherwise the rect keeps its current state.
        /// </summary>
        private IEnumerator EnableTutorialGuiObject(Component rectObject, Vector3 position)
        {
            yield return null;
            if (Main.Instance.Session.Tutorial.IsUnderAnyTutorial() || ScheduledTutorialEntity.IsSchedulingNow())
            {
                var touchHandler = _viewController.TryGetTouchHandler();
                touchHandler.Refresh();
                _viewController.TrySnapGlobalCameraParameters();

                rectObject.gameObject.SetActive(true);

                var anchored = rectObject.gameObject.AddComponent<GlobalMapAnchoredObject>();
                anchored.Init(_zoneInfosContainer, Game.Instance.Location.BattleMapViews.GlobalMapCamera, position);
            }
        }

        /// <summary>
        /// Resets the scale to one and activates the instance.
        /// </summary>
        private ZoneView CreateZoneInfoView()
        {
            ZoneView zoneInfoView = Instantiate(_zoneInfoPrefab);
            zoneInfoView.gameObject.transform.localScale = Vector3.one;
            zoneInfoView.gameObject.SetActive(true);
            return zoneInfoView;
        }

        /// <summary>
        /// The overlay is a child of the marker, placed 100 units above its anchor. It is not added
        /// to `_currentUnlockAnimation`, so Update never removes it; it goes away when the marker
        /// is destroyed.
        /// </summary>
        private void ShowUnlockAnimation(Transform target)
        {
            var go = Instantiate(_unlockAnimation);
            go.transform.SetParent(target, false);

            go.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 100);
        }

        private void InitTravelZoneView(GlobalMapView globalMapView, TravelZone zone)
        {
            // Zone ids of 10 and above are used as they are and smaller ids get a leading zero, so zone 3
            // looks for "Collider_03" and zone 12 for "Collider_12". If no collider has that name,
            // an error is logged and the zone gets no marker.
            string colliderName = $"Collider_{(zone.ZoneId >= 10 ? string.Empty + zone.ZoneId : "0" + zone.ZoneId)}";
            TravelZoneCollider collider = globalMapView.zoneColliders.FirstOrDefault(item => item.name == colliderName);
            if (collider == null)
            {
                Logger.Error("BattleMapScreen.InitTravelZoneView no zone collider for zone " + zone.ZoneId);
                return;
            }

            // The marker is stored by zone id through the indexer, and its click handler captures
            // the zone, so a click is routed by zone id.
            ZoneView zoneInfoView = CreateZoneInfoView();
            _zoneInfos[zone.ZoneId] = zoneInfoView;
            zoneInfoView.SetClickHandler(() => OnZoneClicked(zone.ZoneId));

            var zoneInput = new TravelZoneViewBuilder(zone);
            zoneInfoView.Init(zoneInput);

            Collider c = collider.GetComponent<Collider>();

            var pos = c.bounds.center;
            // The collider's bounds center and its uiAnchorOffset are passed to the anchored
            // object as separate values.
            CreateAnchoredUiObject(zoneInfoView, pos, collider.uiAnchorOffset);

            // Zones from id 2 up have a cloud. A cloud matches a zone when the number after the
            // last underscore in its name equals the zone id; for example, a name ending in "_5"
            // matches zone 5. First throws if no cloud matches, and int.Parse throws on a suffix
            // that is not a number.
            const int bossZoneId = 2;
            if (zone.ZoneId >= bossZoneId)
            {
                Animator anim = globalMapView.clouds.First(cloud =>
                {
                    string zoneIdStr = cloud.name.Split(new[] {"_"}, StringSplitOptions.RemoveEmptyEntries).Last();
                    int cloudZoneId = int.Parse(zoneIdStr);
                    return cloudZoneId == zone.ZoneId;
                });

                // A locked zone keeps its cloud visible with the animator turned off.
                if (zoneInput.IsLocked())
                {
                    anim.enabled = false;
                }
                else
                {
                    string key = zoneInput.GetUnlockAnimationDisplayedKey();
                    // Any stored value under the key counts as shown, because this checks Contains
                    // rather than reading the bool.
                    var unlockAnimationDisplayed = SharedData.AccountDependent.Contains(key);
                    if (unlockAnimationDisplayed)
                    {
                        anim.gameObject.SetActive(false);
                    }
                    else
                    {
                        // On the first unlock, the description is hidden, the cloud animation
                        // plays, a lock overlay is placed once in screen space over the collider
                        // center, and the entry is tracked so Update can end it.
                        zoneInfoView.ShowDescriptionsPanel(false);
                        anim.gameObject.SetActive(true);
                        GameObject lockAnimation = Instantiate(_unlockAnimation);
                        lockAnimation.transform.SetParent(transform, false);
                        AnchorUiElementToWorldPos((RectTransform) lockAnimation.transform, pos, globalMapView.mainCamera);

                        // Add throws on a repeated zone id; Cleanup empties this dictionary before
                        // every map build.
                        _currentUnlockAnimation.Add(zone.ZoneId,
                            new UnlockZoneAnimationData
                            {
                                Animator = anim,
                                ZoneView = zoneInfoView,
                                LockObject = lockAnimation
                            });

                        anim.enabled = true;
                        SharedData.AccountDependent.SaveBool(key, true);
                    }
                }
            }
        }

        /// <summary>
        /// Activates the object and pins it to the world position plus offset through a new
        /// GlobalMapAnchoredObject.
        /// </summary>
        private void CreateAnchoredUiObject(Component rectObject, Vector3 position, Vector3 offset)
        {
            rectObject.gameObject.SetActive(true);

            var anchored = rectObject.gameObject.AddComponent<GlobalMapAnchoredObject>();
            anchored.Init(_zoneInfosContainer, Game.Instance.Location.BattleMapViews.GlobalMapCamera, position, offset);
        }

        /// <summary>
        /// Converts the world point to viewport coordinates in the 0..1 range, scales them by the
        /// container's size and anchors the element at the bottom-left corner. For example,
        /// viewport (0.5, 0.25) in a 1000x800 container gives (500, 200). The position is set once
        /// and does not follow later camera moves.
        /// </summary>
        private void AnchorUiElementToWorldPos(RectTransform uiElement, Vector3 worldPos, Camera cam)
        {
            Vector3 screenPoint = cam.WorldToViewportPoint(worldPos);
            var posOnScreen = new Vector3((screenPoint.x * _zoneInfosContainer.rect.width), (screenPoint.y * _zoneInfosContainer.rect.height), 0);

            // Apply it
            uiElement.anchorMin = uiElement.anchorMax = Vector2.zero;
            uiElement.anchoredPosition = posOnScreen;
        }

        #endregion



        /// <summary>
        /// Polls the normalized time of layer 0 on each tracked cloud animator; a value of 1 or
        /// more means one full play has finished (1.02, for example, is finished). Finished keys
        /// are collected first and removed afterwards, because the dictionary can't change during
        /// foreach.
        /// </summary>
        protected void Update()
        {
            if (_currentUnlockAnimation.Count > 0)
            {
                var keysToRemove = new List<int>();
                foreach (var kvp in _currentUnlockAnimation)
                {
                    UnlockZoneAnimationData data = kvp.Value;
                    var stateInfo = data.Animator.GetCurrentAnimatorStateInfo(0);
                    var animationProgress = stateInfo.normalizedTime;
                    if (animationProgress >= 1)
                    {
                        data.ZoneView.ShowDescriptionsPanel(true);
                        data.Animator.gameObject.SetActive(false);
                        keysToRemove.Add(kvp.Key);
                    }
                }

                for (int i = 0; i < keysToRemove.Count; i++)
                {
                    int key = keysToRemove[i];
                    DestroyUnlockAnimation(_currentUnlockAnimation[key]);
                    _currentUnlockAnimation.Remove(key);
                }
            }
        }

        /// <summary>
        /// Clicks on the portal, tourney, crusade, coop and festival all pass to the view
        /// controller and then hide every tutorial highlight rect.
        /// </summary>
        public void OnPortalClicked()
        {
            _viewController.OnPortalClicked();

            DisableAllTutorialGuiObjects();
        }

        private void DisableAllTutorialGuiObjects()
        {
            // disable all gui objects of tutorial after user pressed it and go to cave / tourney / festival
            _portalButton.gameObject.SetActive(false);
            _tourneyRect.gameObject.SetActive(false);
            _crusadeRect.gameObject.SetActive(false);
            _coopRect.gameObject.SetActive(false);
            _festivalZoneRect.gameObject.SetActive(false);
        }

        public void OnTourneyClicked()
        {
            _viewController.OnTourneyClicked();

            DisableAllTutorialGuiObjects();
        }

        public void OnCrusadeClicked()
        {
            _viewController.OnCrusadeShipClicked();

            DisableAllTutorialGuiObjects();
        }

        public void OnCoopClicked()
        {
            _viewController.OnCoopZoneClicked();

            DisableAllTutorialGuiObjects();
        }

        public void OnFestivalZoneClicked()
        {
            _viewController.OnFestivalZoneClicked();

            DisableAllTutorialGuiObjects();
        }

        /// <summary>
        /// Refresh also calls this method, to rebuild the selected zone on the zone map.
        /// </summary>
        public void OnZoneClicked(int zoneId)
        {
            _viewController.OnZoneClicked(zoneId);
        }

        /// <summary>
        /// Cleanup resets `_selectedZone`, so the zone is assigned after it and the PvE managers
        /// are told its id. Points are projected to screen space and sorted by descending y. For
        /// example, a point at y=600 is created before one at y=200, so the lower point comes later
        /// in the hierarchy and draws on top.
        /// </summary>
        public void InitZoneMap(BattleMapView zoneView, TravelZone travelZone)
        {
            Cleanup();

            _currentView = zoneView;
            _selectedZone = travelZone;
            _pveActivityProgressManagers.ForEach(item => item.SetSelectedZoneId(_selectedZone.ZoneId));

            InvasionController invasionController = Game.Instance.Location.Invasions;
            Camera mapCamera = zoneView.mainCamera;

            IOrderedEnumerable<KeyValuePair<TravelPoint, Vector3>> travelPointPositions =
                travelZone.TravelPointsList.Select(tp => new KeyValuePair<TravelPoint, Vector3>(tp, mapCamera.WorldToScreenPoint(new Vector3(tp.PointX, tp.PointY, tp.PointZ)))).
                    OrderByDescending(kvp => kvp.Value.y);

            IList<TravelPointView> pvpPointViews = new List<TravelPointView>();
            foreach (KeyValuePair<TravelPoint, Vector3> tpPosition in travelPointPositions)
            {
                TravelPoint point = tpPosition.Key;
                TravelPointView pointView = CreatePointView(point.Id, tpPosition.Value);
                pointView.gameObject.name = $"TravelPoint{point.Id}";

                // The last argument passes whether an invasion is available on this point.
                pointView.Init(this, point, _selectedZone.ZoneId, invasionController.IsInvasionAvailable(point.Id));

                // Titles move into the shared title container, except for PvP points that have no
                // PvP point record; those keep their title under their own view.
                if (point.PointType != TravelPoint.Types.Type.PVP || Main.Instance.Session.TravelMap.PvP
                    .HasPvpPointByTravelPointId(point.Id))
                {
                    pointView.GetTitileTransform().SetParent(_pointsTitlesContainer);
                }

                // Waypoints are reparented under `_waypoints`, so Cleanup can destroy them all
                // together.
                IList<Image> waypoints = pointView.CreateWaypoints(mapCamera);
                foreach (Image waypoint in waypoints)
                {
                    waypoint.transform.SetParent(_waypoints);
                }

                if (point.PointType == TravelPoint.Types.Type.PVP)
                {
                    pvpPointViews.Add(pointView);
                }
            }

            //Set PVP points above
            foreach (TravelPointView pointView in pvpPointViews)
            {
                pointView.transform.SetAsLastSibling();
            }

            // Putting the title container last draws every title above every point view.
            _pointsTitlesContainer.SetAsLastSibling();

            InitMapUi();
        }


        /// <summary>
        /// Shows the zone-map controls and hides the home button; Cleanup does the reverse.
        /// </summary>
        private void InitMapUi()
        {
            _backButton.gameObject.SetActive(true);
            _homeButton.gameObject.SetActive(false);
            _pointBack.gameObject.SetActive(true);
            _hud.gameObject.SetActive(true);

            _hud.Init(OnClose, LevelBar.LevelBarType.BattleMap);
        }

        /// <summary>
        /// Parents without keeping the world position, then sets the position explicitly to the
        /// projected screen point.
        /// </summary>
        private TravelPointView CreatePointView(int id, Vector3 position)
        {
            TravelPointView pointView = Instantiate(_travelPointPrefab);
            pointView.gameObject.transform.SetParent(_travelPointsContainer.transform, false);
            pointView.gameObject.transform.position = position;

            _pointsViews.Add(id, pointView);

            return pointView;
        }

        /// <summary>
        /// Ignores ids that have no view on the current zone map.
        /// </summary>
        public void OnPointClicked(TravelPoint point)
        {
            if (_pointsViews != null && _pointsViews.ContainsKey(point.Id))
            {
                _pointsViews[point.Id].HandleClick();
            }
        }

        public void BackToGlobalMap()
        {
            Main.Instance.Session.TravelMap.ShowGlobalMap();
            // Zone id 0 is passed to tell the managers that no zone is selected.
            _pveActivityProgressManagers.ForEach((item => item.SetSelectedZoneId(0)));
        }

        /// <summary>
        /// After this removal, the next response for the point is cached again by RefreshPvpInfo.
        /// </summary>
        public void ClearCache(int pointId)
        {
            _cachedPvpInfos.Remove(pointId);
        }

        /// <summary>
        /// Does nothing when the id is unknown or when the stored view compares equal to null,
        /// which for Unity objects includes destroyed ones.
        /// </summary>
        private void TryPerformActionOnPoint(int pointId, Action<TravelPointView> action)
        {
            if (!_pointsViews.ContainsKey(pointId))
            {
                return;
            }

            TravelPointView pointView = _pointsViews[pointId];

            if (pointView == null)
            {
                return;
            }

            action(pointView);
        }

        /// <summary>
        /// The response is cached whether or not the point has a view. The PvP child view is
        /// refreshed and PvpPointInfoResponseGot raised only for a point shown on the current zone
        /// map.
        /// </summary>
        private void RefreshPvpInfo(PvpPointInfoResponse response)
        {
            if (!_cachedPvpInfos.ContainsKey(response.PvpPointInfo.PvpPointId))
            {
                _cachedPvpInfos.Add(response.PvpPointInfo.PvpPointId, response);
            }

            TryPerformActionOnPoint(response.PvpPointInfo.PvpPointId, pointView =>
            {
                TravelPointPvpView pointPvpView = pointView.GetComponentInChildren<TravelPointPvpView>();
                if (pointPvpView != null)
                {
                    pointPvpView.Refresh(response);
                }

                PvpPointInfoResponseGot?.Invoke(_selectedZone.ZoneId, response);
            });
        }

        /// <summary>
        /// On the global map, each default-zone marker refreshes itself. On a zone map, the zone is
        /// looked up again by id and its click is replayed, so the view controller rebuilds it.
        /// OnRefresh fires in both cases.
        /// </summary>
        private void Refresh()
        {
            if (_selectedZone == null)
            {
                foreach (var kvp in _zoneInfos)
                {
                    kvp.Value.Refresh();
                }
            }
            else
            {
                // DataHelper supplies the zone here; its ZoneId is what OnZoneClicked receives.
                TravelZone zone = DataHelper.TravelMap.GetZoneById(_selectedZone.ZoneId);

                OnZoneClicked(zone.ZoneId);
            }

            OnRefresh?.Invoke();
        }

        /// <summary>
        /// Destroy only takes effect at the end of the frame. DetachChildren therefore empties the
        /// containers at once, so a map built in the same frame does not meet the old children.
        /// </summary>
        private void Cleanup()
        {
            _selectedZone = null;

            for (var i = 0; i < _waypoints.childCount; i++)
            {
                Destroy(_waypoints.GetChild(i).gameObject);
            }

            _waypoints.DetachChildren();

            for (var i = 0; i < _pointsTitlesContainer.childCount; i++)
            {
                Destroy(_pointsTitlesContainer.GetChild(i).gameObject);
            }

            _pointsTitlesContainer.DetachChildren();

            // Markers are checked for null because, for Unity objects, that check also catches
            // ones already destroyed.
            foreach (ZoneView infoView in _zoneInfos.Values)
            {
                if (infoView != null)
                {
                    Destroy(infoView.gameObject);
                }
            }

            _zoneInfos.Clear();

            if (_tourneyZoneInfo != null)
            {
                Destroy(_tourneyZoneInfo.gameObject);
                _tourneyZoneInfo = null;
            }

            if (_crusadeZoneView != null)
            {
                Destroy(_crusadeZoneView.gameObject);
                _crusadeZoneView = null;
            }

            if (_festivalZoneInfo != null)
            {
                Destroy(_festivalZoneInfo.gameObject);
                _festivalZoneInfo = null;
            }

            if (_coopZoneView != null)
            {
                Destroy(_coopZoneView.gameObject);
                _coopZoneView = null;
            }

            foreach (TravelPointView pointView in _pointsViews.Values)
            {
                Destroy(pointView.gameObject);
            }

            _pointsViews.Clear();

            // Puts the controls back into their global-map state, with no zone map HUD and the
            // home button visible.
            _backButton.gameObject.SetActive(false);
            _pointBack.gameObject.SetActive(false);
            _hud.gameObject.SetActive(false);
            _zoneInfosContainer.gameObject.SetActive(false);
            _homeButton.gameObject.SetActive(true);

            // Runs as the last step, clearing all unlock animations and their overlays.
            ClearUnlockAnimations();
        }

        /// <summary>
        /// Returns null when nothing is cached under the id.
        /// </summary>
        public PvpPointInfoResponse GetCachedPvpInfo(int travelPointId)
        {
            return _cachedPvpInfos.ContainsKey(travelPointId) ? _cachedPvpInfos[travelPointId] : null;
        }

        public void ShowInvasions()
        {
            // First would throw without an invasion manager; CreatePveActivityProgressManagers
            // adds one whenever Awake creates the list.
            IPveActivityProgressManager manager = _pveActivityProgressManagers.First(item => item is InvasionProgressManager);
            Main.Instance.GuiManager.ShowDialog<PveActivityProgressDialog>().Init(manager);
        }

        public void ShowRatingDialog()
        {
            Main.Instance.GuiManager.ShowDialog<RatingAndFriendsDialog>();
        }

        /// <summary>
        /// Null until the first InitGlobalMap or InitZoneMap call.
        /// </summary>
        public override Camera GetCameraForBlurredBackground()
        {
            return _currentView == null ? null : _currentView.mainCamera;
        }

        #region Nested type: UnlockZoneAnimationData

        /// <summary>
        /// Holds, for one zone unlock, the cloud animator whose progress is polled, the marker
        /// whose description is hidden, and the overlay to destroy.
        /// </summary>
        private class UnlockZoneAnimationData
        {
            public UnlockZoneAnimationData() { }

            public Animator Animator { get; set; }
            public ZoneView ZoneView { get; set; }
            public GameObject LockObject { get; set;  }
        }

        #endregion
    }
}

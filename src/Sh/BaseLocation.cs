/*
 * Holds the shared state and lifecycle of a castle location. The constructor builds the
 * per-location managers. Init loads one LocationData snapshot into them in a fixed order, calling
 * abstract hooks that subclasses fill in, and OnDestroy tears them down. Changes to the room graph
 * are merged into a single end-of-frame furniture refresh using a flag and a coroutine run on
 * Main.Instance. Room batching stays off while room states load and comes back on when Rooms
 * reports that loading is complete. Profiles fetched from the server are cached per character and
 * reused on later requests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using JetBrains.Annotations;
using Sh.Defence;
using Sh.Location;
using Sh.Location.AutoClicker;
using Sh.Player;
using Sh.Quests;
using Sh.Rooms;
using Sh.ServerInteraction;
using Sh.Storage;
using Sh.Trophy;
using Sh.UI.BattleMap;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.News;
using Scripts.UnityUI.Dialogs.AdminMessages;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using Sh.Utils.Log;
using UnityEngine;
using System.Linq;
using Sh.Location.QueuedObjectsManagement;
using Sh.Activities;
using Sh.Units;
using Sh.Heroes;
using Sh.BattleMap;
using Sh.Tutorial;
using Log = Sh.Utils.Log;
using IMutableScreenManager = Sh.UnityUI.GuiSystem.IMutableScreenManager;

namespace Sh
{
    /// <summary>
    /// Subclasses supply the location-specific parts of loading (resources, storage, units, level,
    /// happiness, defences) and the per-frame work, while this base fixes the order in which they
    /// run.
    /// </summary>
    public abstract class BaseLocation
    {
        [CanBeNull]
        private readonly HappinessManager _happiness;
        [NotNull]
        private readonly Scripts.UnityUI.Dialogs.RateMe.RateMeDialogController _rateMeController;
        [NotNull]
        public readonly LocationOwner Owner;

        /// <summary>
        /// Kept so OnDestroy can stop a furniture refresh that is still pending at end of frame.
        /// </summary>
        [CanBeNull]
        private IEnumerator _onRoomChangedCoroutine;
        /// <summary>
        /// True from the moment a graph change is seen until OnRoomsChanged has updated the
        /// furniture, so further changes in that window do not start a second coroutine.
        /// </summary>
        private bool _isLocationGraphChanged;

        [CanBeNull]
        private LocationDefencesDisplay _defences;
        [CanBeNull]
        protected ITimeDependedObjectsCollection _timeDependedObjectsCollection;
        [NotNull]
        private readonly IMutableScreenManager _screenManager;
        [NotNull]
        private readonly List<ProfileData> _profiles;
        [NotNull]
        private readonly LocationObjectsQueue _locationObjectsQueue;
        [NotNull]
        private readonly LocationHeroManager _heroes;

        public abstract LocationType Type { get; }

        /// <summary>
        /// UnitsSounds is not created here but in Init, and the two resource collections are not
        /// set here at all, so those members are null until later.
        /// </summary>
        protected BaseLocation(IMutableScreenManager screenManager, Location.CustomizeCastleManager customizeCastle)
        {
            _screenManager = screenManager;
            Owner = new LocationOwner();
            _locationObjectsQueue = new LocationObjectsQueue();
            UnitsCounter = new UnitsCounter();
            Storage = new ItemStorage();
            ActivityManager = new LocationActivityManager();
            Rooms = new RoomsManager();
            Obstacles = new ObstaclesManager();
            Units = new UnitsManager();
            Selectables = new SelectablesManager();
            Editor = new LocationEditor(_screenManager);
            // Rooms must already exist because AnimalsManager receives it.
            Animals = new AnimalsManager(Rooms);
            AutoClickers = new AutoClickerCollection();
            Batcher = new RoomPartsBatcher();
            _rateMeController = new Scripts.UnityUI.Dialogs.RateMe.RateMeDialogController();
            News = new NewsController();
            StateManager = new LocationStateManager();
            _happiness = new HappinessManager();
            LevelManager = new LevelManager();
            Quests = new QuestsManager();
            Invasions = new InvasionController();
            // Needs Editor and Rooms to be built first, and needs Main.Instance.Session to exist
            // while the location is constructed.
            RandomEventsManager = new RandomEventsManager(Editor, Rooms, Main.Instance.Session.Tutorial);
            _profiles = new List<ProfileData>();
            TrophyManager = new TrophyManager();
            Merchant = new MerchantController();
            CustomizeCastleManager = customizeCastle;
            // Created last and given this location, so every other manager is already assigned
            // when the hero manager sees it.
            _heroes = new LocationHeroManager(this);
        }

        public LocationResourcesCollection OurResources { get; protected set; }
        public LocationResourcesCollection LocationOwnerResources { get; protected set; }

        public UnitsCounter UnitsCounter { get; private set; }

        public ItemStorage Storage { get; private set; }

        public LocationActivityManager ActivityManager { get; private set; }

        [NotNull]
        public RoomsManager Rooms { get; private set; }

        [NotNull]
        public UnitsManager Units { get; private set; }

        [NotNull]
        public ObstaclesManager Obstacles { get; private set; }

        [NotNull]
        public AnimalsManager Animals { get; private set; }

        [NotNull]
        public AutoClickerCollection AutoClickers { get; private set; }

        [NotNull]
        public SelectablesManager Selectables { get; private set; }

        [NotNull]
        public LocationEditor Editor { get; private set; }

        [NotNull]
        public LocationStateManager StateManager { get; private set; }

        [NotNull]
        public IHappinessManager Happiness { get { return _happiness; } }

        [NotNull]
        public QuestsManager Quests { get; private set; }

        public int DepartedUnitsCount { get; set; }

        /// <summary>
        /// Whether the location's owner bought premium; the location data does not carry it.
        /// </summary>
        public bool PremiumPurchased { get; private set; }

        /// <summary>
        /// The travelling merchant who visits the castle; the server's merchant state drives it.
        /// </summary>
        public MerchantController Merchant { get; private set; }

        [NotNull]
        public LevelManager LevelManager { get; private set; }

        [NotNull]
        public RandomEventsManager RandomEventsManager { get; private set; }

        [NotNull]
        public InvasionController Invasions { get; private set; }

        [NotNull]
        public RoomPartsBatcher Batcher { get; private set; }

        public int WorkersCount { get; private set; }

        [CanBeNull]
        public LocationDefencesDisplay Defences { get { return _defences; } }

        [NotNull]
        public TrophyManager TrophyManager { get; private set; }

        [NotNull]
        public Location.CustomizeCastleManager CustomizeCastleManager { get; private set; }

        [CanBeNull]
        public BattleMapViewController BattleMapViews { get; protected set; }

        [NotNull]
        public NewsController News { get; private set; }

        [NotNull]
        public UnitsSoundsManager UnitsSounds { get; private set; }

        public int CreateTime { get; private set; }

        public ILocationObjectsQueue Queue { get { return _locationObjectsQueue; } }

        /// <summary>
        /// Removes the loading-complete handler in case Rooms never raised the event, since the
        /// handler otherwise only removes itself.
        /// </summary>
        public void OnBeforeDestruction()
        {
            Rooms.OnRoomsLoadingComplete -= RoomsLoadingCompleteEventHandler;
        }

        /// <summary>
        /// Expects Init to have run, because UnitsSounds is only assigned there. The Main.Instance
        /// checks let teardown go ahead when that object is already gone.
        /// </summary>
        public virtual void OnDestroy()
        {
            Quests.Clear();
            RandomEventsManager.Dispose();
            foreach (var profile in _profiles)
            {
                profile.Dispose();
            }
            if (Main.Instance != null)
            {
                Main.Instance.Session.Tutorial.TryStopTutorial(StopTutorialReason.DestroyLocation);
            }
            // Stops a refresh that is waiting for end of frame, so it cannot touch rooms after
            // Rooms.OnDestroy.
            if (Main.Instance != null && _onRoomChangedCoroutine != null)
            {
                Main.Instance.StopCoroutine(_onRoomChangedCoroutine);
                _onRoomChangedCoroutine = null;
            }
            _rateMeController.Destroy();
            Rooms.OnDestroy();
            UnitsSounds.Destroy();
            foreach (var autoClicker in AutoClickers)
            {
                autoClicker.Destroy();
            }
            TrophyManager.Dispose();
            Merchant.Dispose();
            StateManager.Destroy();
            News.Dispose();
            CustomizeCastleManager.Dispose();
            _locationObjectsQueue.Dispose();
            Invasions.Dispose();
            _heroes.Dispose();
        }

        /// <summary>
        /// Wrapped in StartInitLocation/FinishInitLocation on the error handler's state. The order
        /// matters: PrepareInit runs before the state manager. Defences, level and happiness are
        /// set up before rooms and units load. InitGameTimeDependedBehaviours runs after
        /// InitHappiness so the manager it registers is already initialised.
        /// </summary>
        public void Init(ILocationState state, LocationData data, ITimeDependedObjectsCollection timeDependedObjectsCollection)
        {
            ErrorHandler.Instance.GetState().StartInitLocation();
            _timeDependedObjectsCollection = timeDependedObjectsCollection;
            // Records the server time at which this location object was loaded.
            CreateTime = GameTime.ServerTime;
            Units.InitQueue();
            Owner.Load(data.Character, data.Clan);
            PrepareInit(data);
            StateManager.Init(state, _screenManager);
            WorkersCount = data.Location.WorkersCount;
            DepartedUnitsCount = data.Location.DepartedUnitsCount;
            Rooms.ResetRoomsId();
            Obstacles.InitConstructionEvent();
            _defences = CreateLocationDefencesDisplay();
            InitLevelManager(data);
            InitHappiness(data);
            // Calls RecountRooms, which reads LocationOwnerResources, so a subclass must assign
            // that property in one of the earlier hooks rather than only in InitResources.
            InitLocationObjects(data);
            InitStorage(data);
            InitResources(data);
            InitGameTimeDependedBehaviours();
            OnInitComplete(data);
            UnitsSounds = new UnitsSoundsManager();
            // Marks the view for a redraw once all data is loaded.
            Game.Instance.GetLocationView().SetDirty(true);
            ErrorHandler.Instance.GetState().FinishInitLocation();
        }

        protected abstract void PrepareInit(LocationData locationData);

        protected abstract void InitLevelManager(LocationData locationData);

        protected abstract LocationDefencesDisplay CreateLocationDefencesDisplay();

        protected abstract void InitHappiness(LocationData locationData);

        protected abstract void InitStorage(LocationData locationData);

        protected abstract void LoadUnits(LocationData locationData);
        protected abstract void InitResources(LocationData locationData);

        protected abstract void OnInitComplete(LocationData data);

        #region Initialize the location objects
        /// <summary>
        /// Rooms are added before units and obstacles, and room states are loaded only after all
        /// three exist. The capacity recount follows, so it sees the final set of rooms.
        /// </summary>
        private void InitLocationObjects(LocationData locationData)
        {
            LoadRooms(locationData);
            LoadUnits(locationData);
            LoadObstacles(locationData);
            InitRoomsAndUnits(locationData);
            RecountRooms();
            LoadAnimals(locationData);
            LoadAutoClickers(locationData);

            // Each later graph change starts one refresh coroutine unless one is already pending.
            // The handler stays subscribed for the life of the Rooms object.
            Rooms.LocationGraph.OnChanged += () =>
            {
                if (_isLocationGraphChanged)
                {
                    return;
                }
                _isLocationGraphChanged = true;

                _onRoomChangedCoroutine = OnRoomsChanged();
                Main.Instance.StartCoroutine(_onRoomChangedCoroutine);
            };
            // Runs the first furniture refresh directly. Setting the flag first means graph
            // changes raised during loading do not start a duplicate.
            _isLocationGraphChanged = true;
            _onRoomChangedCoroutine = OnRoomsChanged();
            Main.Instance.StartCoroutine(_onRoomChangedCoroutine);

            // The hero loads last, after rooms and units are in place.
            _heroes.Load(locationData.Location.HeroState, locationData.ShouldAutoCreateHero());
        }

        private void LoadObstacles(LocationData locationData)
        {
            Obstacles.SetObstacleEntries(locationData.Location.ObstaclesList);
        }

        private void LoadRooms(LocationData locationData)
        {
            foreach (var roomEntry in locationData.Location.RoomsList)
            {
                Rooms.AddRoomFromEntry(roomEntry);
            }
        }


        private void LoadAnimals(LocationData locationData)
        {
            foreach (var animalEntry in locationData.Location.AnimalsList)
            {
                Animals.LoadAnimal(animalEntry);
            }
        }

        private void LoadAutoClickers(LocationData locationData)
        {
            AutoClickers.AddRange(locationData.Location.AutoClickersList);
        }

        /// <summary>
        /// Batching is turned off while each room's IRoomStateHolder components read their saved
        /// entry. Re-enabling is deferred to the Rooms loading-complete event.
        /// </summary>
        private void InitRoomsAndUnits(LocationData locationData)
        {
            Batcher.DisableBatching();

            foreach (var roomEntry in locationData.Location.RoomsList)
            {
                var room = Rooms.GetRoomById(roomEntry.Id);
                // A room id present in the data but not created by LoadRooms is logged and
                // skipped, so the remaining rooms still load.
                if (room == null)
                {
                    Log.Logger.Error("Cannot find room " + roomEntry.Id);
                    continue;
                }

                var roomStateHolders = room.GetComponents<IRoomStateHolder>();

                foreach (var roomStateHolder in roomStateHolders)
                {
                    roomStateHolder.Load(roomEntry);
                }
            }

            Rooms.OnRoomsLoadingComplete += RoomsLoadingCompleteEventHandler;

            // Units are told only after every room has its state, so movement can rely on the
            // final room layout.
            foreach (var unit in Units)
            {
                unit.GetMovement().AfterLoadRoomStates();
            }
        }

        /// <summary>
        /// One-shot: it removes itself, so batching is re-enabled only once per load.
        /// </summary>
        private void RoomsLoadingCompleteEventHandler()
        {
            Rooms.OnRoomsLoadingComplete -= RoomsLoadingCompleteEventHandler;
            Batcher.EnableBatching();
        }

        #endregion

        /// <summary>
        /// Recomputes the unit cap and the owner's room-based resources; call it again after rooms
        /// are added or removed.
        /// </summary>
        public void RecountRooms()
        {
            UnitsCounter.RecountMaxUnitsCount();
            LocationOwnerResources.RecountRooms();
        }

        /// <summary>
        /// Waiting for end of frame lets every room change made during that frame land before the
        /// furniture is updated once. Rooms outside the location bounds are skipped.
        /// </summary>
        private IEnumerator OnRoomsChanged()
        {
            if (!_isLocationGraphChanged)
            {
                yield break;
            }
            yield return new WaitForEndOfFrame();
            foreach (var room in Rooms)
            {
                if (!LocationUtils.InLocationBounds(room))
                    continue;
                var furniture = room.GetFurniture();
                furniture.UpdateFurniture();
            }

            // Cleared only after the update, so the next graph change starts a fresh refresh.
            _isLocationGraphChanged = false;
        }

        /// <summary>
        /// Registers happiness for game-time updates. _happiness is always created in the
        /// constructor, and the collection is the one passed to Init.
        /// </summary>
        protected virtual void InitGameTimeDependedBehaviours()
        {
            _timeDependedObjectsCollection.AddBehaviour(_happiness);
        }

        /// <summary>
        /// The state manager updates before the subclass's per-frame work.
        /// </summary>
        public void Update()
        {
            StateManager.Update();
            OnUpdate();
        }
        protected abstract void OnUpdate();
        public abstract void OnConstructionComplete(RoomBase room, RoomEntry.Types.BuildType buildType, bool instant);

        public void SetState(ILocationState state)
        {
            StateManager.SetState(state);
        }

        public ILocationState GetState()
        {
            return StateManager.GetState();
        }

        /// <summary>
        /// Capped by DataHelper's limit. For example, with a limit of 5 and 5 workers, an error is
        /// logged and the count and screen stay unchanged.
        /// </summary>
        public void AddWorker()
        {
            if (WorkersCount >= DataHelper.GetMaxPossibleWorkersCount())
            {
                Log.Logger.Error("BaseLocation.AddWorker already at max");
                return;
            }
            WorkersCount++;
            Game.Instance.GetMainScreen().RefreshWorkers();
        }

        public void SetEditorState(bool editorEnabled)
        {
            if (editorEnabled)
            {
                OnOpenEditor();
            }
            else
            {
                OnCloseEditor();
            }
        }

        private void OnOpenEditor()
        {
            Units.SetEditorState(true);
            Animals.SetEditorState(true);
            Heroes.SetEditorState(true);
            foreach (var autoClicker in AutoClickers)
            {
                autoClicker.SetEditorState(true);
            }
        }

        private void OnCloseEditor()
        {
            Units.SetEditorState(false);
            Animals.SetEditorState(false);
            Heroes.SetEditorState(false);
            // Iterates a copy, so changes to AutoClickers made during these calls do not break the
            // enumeration.
            foreach (var autoClicker in AutoClickers.ToList())
            {
                autoClicker.SetEditorState(false);
            }
        }

        /// <summary>
        /// Drops only the first cached profile whose character is the current player, so the next
        /// GetProfile for that id goes to the server.
        /// </summary>
        public void ClearOwnerProfileInfo()
        {
            for (int i = 0; i < _profiles.Count; ++i)
            {
                var profile = _profiles[i];
                if (profile.Character.Id == Game.Id)
                {
                    _profiles.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// A cached profile is reused only when no location changes are passed. In that case it is
        /// refreshed and the callback runs synchronously. Otherwise the profile is requested from
        /// the server and the callback runs when the reply arrives. The callback may be null.
        /// </summary>
        public void GetProfile(int characterId, CopiedLocationChanges locationChanges, Action<ProfileData> onGetProfile)
        {
            foreach (var profile in _profiles)
            {
                if (profile.Character.Id == characterId && locationChanges == null)
                {
                    profile.Refresh();
                    if (onGetProfile != null)
                    {
                        onGetProfile(profile);
                    }
                    return;
                }
            }

            ProfileCommands.GetProfile(
                characterId,
                locationChanges,
                (profile) =>
                {
                    // Profiles built with location changes are never cached. The duplicate check
                    // covers two requests for the same character finishing one after the other.
                    if (locationChanges == null && _profiles.All(e => e.Character.Id != profile.Character.Id))
                    {
                        _profiles.Add(profile);
                    }
                    if (onGetProfile != null)
                    {
                        onGetProfile(profile);
                    }
                }
            );
        }

        public void PauseAllActivity()
        {
            AutoClickers.PauseAllActivity();
        }

        /// <summary>
        /// The editor opens from throne room grade 3 upward; grade 2 returns false.
        /// </summary>
        public bool EditorIsAvailableByThroneRoomGrade()
        {
            return Rooms.GetThroneRoomGrade() >= 3;
        }

        [NotNull]
        public Heroes.ILocationHeroManager Heroes
        {
            get { return _heroes; }
        }
    }
}

/*
 * Owns the managers that make up one loaded camp, either the player's own or one being visited,
 * and builds their state from a server location message. Init must be called after construction.
 * It sets the visit flag, loads rooms, units and obstacles, and applies stored room states, then
 * storage and resources. Only after that does it connect furniture refresh to room-graph changes
 * and register timed behaviours. Furniture refresh is delayed to the end of a frame through a
 * coroutine guarded by _isLocationGraphChanged. Departing a unit or renaming the owner updates
 * local state and sends a server request, and OnDestroy clears managers and stops a pending
 * refresh.
 */
using System.Collections;
using System.Linq;
using Scripts.UnityUI.Dialogs.RateMe;
using Sh.Caravans;
using Sh.Defence;
using Sh.LocationState;
using Sh.Quests;
using Sh.Rooms;
using Sh.ServerInteraction;
using Sh.Storage;
using Sh.Tutorial;
using Sh.UI.BattleMap;
using Sh.Units;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.LocationObjectsElements;
using UnityEngine;

namespace Sh
{
    public class Location
    {
        /// <summary>
        /// Creates every manager except two. Wishes is created by AddGameTimeDependedBehaviours,
        /// and only outside visits. The defence display is built in Init from the background
        /// transform.
        /// </summary>
        public Location(LocationStateManager stateManager, IHappinessManager happinessManager)
        {
            UnitsCounter = new UnitsCounter();
            Resources = new LocationResourcesCollection();
            Storage = new ItemStorage();
            ActivityManager = new global::Sh.Activities.LocationActivityManager();
            Rooms = new RoomsManager();
            Obstacles = new ObstaclesManager();
            Units = new UnitsManager();
            Selectables = new SelectablesManager();
            Editor = new LocationEditor();
            Batcher = new RoomPartsBatcher();

            _rateMeController = new RateMeDialogController();
            StateManager = stateManager;
            Happiness = happinessManager;
            LevelManager = new LevelManager();
            Quests = new QuestsManager();
            Achievements = new AchievementsManager();
            CaravanManager = new global::Sh.Caravans.CaravanManager();
            Invasions = new InvasionController();
            RandomEventsManager = new RandomEventsManager();
        }

        /// <summary>
        /// Аккумулирует кол=во ресурсов в локации
        /// </summary>
        public LocationResourcesCollection Resources { get; private set; }
        /// <summary>
        /// Контроллер счета юнитов
        /// </summary>
        public UnitsCounter UnitsCounter { get; private set; }
        /// <summary>
        /// Хранилище предметов
        /// </summary>
        public ItemStorage Storage { get; private set; }
        /// <summary>
        /// Контроллер активностей юнитов
        /// </summary>
        public global::Sh.Activities.LocationActivityManager ActivityManager { get; private set; }
        /// <summary>
        /// Контроллер комнат
        /// </summary>
        public RoomsManager Rooms { get; private set; }
        /// <summary>
        /// Контроллер юнитов
        /// </summary>
        public UnitsManager Units { get; private set; }

        /// <summary>
        /// Контроллер препятствий
        /// </summary>
        public ObstaclesManager Obstacles { get; private set; }
        /// <summary>
        /// Контроллер выделяемых объектов
        /// </summary>
        public SelectablesManager Selectables { get; private set; }
        /// <summary>
        /// Редактор локации
        /// </summary>
        public LocationEditor Editor { get; private set; }
        /// <summary>
        /// Контроллер состояний локации
        /// </summary>
        public LocationStateManager StateManager { get; private set; }
        /// <summary>
        /// Хранитель уровня счастья
        /// </summary>
        public IHappinessManager Happiness { get; private set; }
        /// <summary>
        /// Хранитель желаний в локации
        /// </summary>
        public WishesManager Wishes { get; private set; }
        /// <summary>
        /// Хранитель логики квестов
        /// </summary>
        public QuestsManager Quests { get; private set; }
        /// <summary>
        /// Хранитель данных о доcтижениях
        /// </summary>
        public AchievementsManager Achievements { get; private set; }
        /// <summary>
        /// Признак того, что мы в гостях
        /// </summary>
        public bool IsVisit { get; private set; }

        /// <summary>
        /// Хозяин локации
        /// </summary>
        public Character LocationOwner { get; set; }
        
        /// <summary>
        /// The concrete caravan manager is kept next to the interface property so that
        /// AddGameTimeDependedBehaviours can register it as a timed behaviour and ask it for its
        /// state.
        /// </summary>
        private global::Sh.Caravans.CaravanManager _caravans;
        
        /// <summary>
        /// Loaded from the server location and raised by one for each successful TryDepartUnit.
        /// </summary>
        public int DepartedUnitsCount { get; private set; }
        
        public LevelManager LevelManager { get; private set; }

        public ICaravansManager CaravanManager {
            get { return _caravans; }
            // The as cast stores null for any ICaravansManager that is not a CaravanManager, and
            // the interface getter then returns null as well.
            private set { _caravans = value as global::Sh.Caravans.CaravanManager; }
        }

        /// <summary>
        /// Количество рабочих (для бомжей)
        /// </summary>
        public int WorkersCount { get; set; }
        public RandomEventsManager RandomEventsManager { get; private set;}

        private RateMeDialogController _rateMeController;

        public InvasionController Invasions { get; private set; }

        public RoomPartsBatcher Batcher { get; private set; }
        
		/// <summary>
		/// Holds the most recently started furniture refresh, so that OnDestroy can stop it if it
		/// is still waiting.
		/// </summary>
		private IEnumerator _onRoomChangedCoroutine;
        
        // Используется для блокировки повторной проверки после ожидания конца кадра
        private bool _isLocationGraphChanged;

        private LocationDefencesDisplay _defences;

        public LocationDefencesDisplay Defences => _defences;
        public void Init(ServerInteraction.Location location, ILocationState state, Character character)
        {
            ErrorHandler.GetInstance().GetState().StartInitLocation();
            // Visit mode comes only from the type of the initial state. It decides level setup,
            // happiness loading, defence placement, unit filtering, wishes and the name prompt.
            IsVisit = state is VisitStateMain;
            
            if (IsVisit) {
                // A visited camp gets only the owner's level. Experience and last rewarded level
                // from the message are used only for the player's own camp.
                LevelManager.InitForVisit(character.Level);
            } else {
                LevelManager.Init(location.Experience, location.LastRewardedLevel);
            }
            
            LocationOwner = character;
            StateManager.Init(state);
            WorkersCount = location.WorkersCount;

            Rooms.ResetRoomsId();

            // Defence objects use the VISIT placement when visiting and DEFAULT otherwise, and are
            // attached under the current background transform.
            _defences = new LocationDefencesDisplay(Game.Instance.GetBackground().GetBackgroundTransform(), IsVisit ? LocationDefenceObject.PlacementType.VISIT : LocationDefenceObject.PlacementType.DEFAULT);

            Obstacles.InitConstructionEvent();

            if (!IsVisit)
            {
                // Happiness is restored from the stored value and its update time only for the own
                // camp. When visiting, this call is skipped.
                Happiness.Init(location.Happiness.Value, location.Happiness.UpdateTime);
            }

            // Сначала загружаем комнаты, потом юнитов
            LoadRooms(location);
            LoadUnits(location);
            LoadObstacles(location);

            // Теперь заходим в комнату, получаем у нее весь месседж и пихаем обратно
            InitRoomsAndUnits(location);
            
            // После загрузки комнат не забудем пересчитать их недостающие ресурсы
            RecountRooms();

            Storage.Load(location);

            Resources.Init(ResourcesCollection.CreateFromData(location.Resources));

            DepartedUnitsCount = location.DepartedUnitsCount;
            
            
            LocationGraph graph = Rooms.LocationGraph;
            // The handler schedules a refresh only when none is pending. Further graph changes in
            // the same frame are covered by that single pass, because it runs at the end of the
            // frame over every room.
            graph.OnChanged += () => {
                // Вообще пофиг, сколько там предыдущих ивентов, если был первый, то рефрешит фурнитуру при следующем
                if (_isLocationGraphChanged) {
                    return;
                }

                _isLocationGraphChanged = true;
                _onRoomChangedCoroutine = OnRoomsChanged();
                Main.Instance.StartCoroutine(_onRoomChangedCoroutine);
            };

            // Фурнитуру надо меняться, когда мы уже скормили графу все ивенты. Даем на покушать 1 фрейм через корутину
            _isLocationGraphChanged = true;
            // The flag is set before this first start so that graph events raised later in this
            // frame return early instead of starting a second coroutine.
            _onRoomChangedCoroutine = OnRoomsChanged();
            Main.Instance.StartCoroutine(_onRoomChangedCoroutine);
            
            AddGameTimeDependedBehaviours();


            // Возвращаем в Battle map, если мы возвращаем лагере после атаковки секретов
            Main.Instance.TravelMap.TryReturnToBattleMapIfAvailable();
            
            // The name prompt appears only for the own camp, outside the main tutorial, and only
            // when the owner has no name yet. A null name and an empty name both count as missing.
            bool needToEnterName = !Main.Instance.Session.Tutorial.IsUnderMainTutorial() &&
                                   string.IsNullOrEmpty(LocationOwner.Name) && !IsVisit;
            if (needToEnterName)
            {
                Main.Instance.GuiManager.ShowDialog<EnterCharacterNameDialog>();
            }

            ErrorHandler.GetInstance().GetState().FinishInitLocation();
        }

        /// <summary>
        /// Random events, invasions and caravans become timed behaviours in both modes. The wishes
        /// component and the caravan state request apply only to the own camp.
        /// </summary>
        private void AddGameTimeDependedBehaviours()
        {
            Game.Instance.TimedGameObjectsCollection.AddBehaviour(RandomEventsManager);
            Game.Instance.TimedGameObjectsCollection.AddBehaviour(Invasions);
            Game.Instance.TimedGameObjectsCollection.AddBehaviour(_caravans);

            if (!IsVisit)
            {
                Wishes = Game.Instance.gameObject.AddComponent<WishesManager>();
                _caravans.SendStateRequest();
            }
        }

        public void Update()
        {
            // Only the editor gets per-frame work here, and only while it is active.
            if (Editor.IsActive)
            {
                Editor.Update();
            }
        }

        

        /// <summary>
        /// Checks the flag again on entry, then waits until the end of the frame so that all graph
        /// changes made in that frame are applied before furniture is rebuilt. Rooms outside the
        /// location bounds are skipped. The flag is cleared last, so the next graph change can
        /// schedule a new pass.
        /// </summary>
        private IEnumerator OnRoomsChanged() {
            if (!_isLocationGraphChanged) {
                yield break;
            }

            yield return new WaitForEndOfFrame();
            
            foreach (RoomBase room in Rooms) {
                if (!LocationUtils.InLocationBounds(room)) {
                    continue;
                }
                
                room.GetFurniture().UpdateFurniture();
            }

            _isLocationGraphChanged = false;
        }

        public void RecountRooms()
        {
            // Unit capacity is recalculated first, then the per-room resource figures.
            UnitsCounter.RecountMaxUnitsCount();
            Resources.RecountRooms();
        }

        /// <summary>
        /// Nothing happens while visiting. With the editor open, the editor handles completion;
        /// otherwise the rooms manager completes construction directly.
        /// </summary>
        public void OnConstructionComplete(RoomBase room, RoomEntry.Types.BuildType buildType)
        {
            if (IsVisit) {
                return;
            }
            
            
            // Если включен редактор, то
            // надо отключить редактор до завершения обработки события
            if (Editor.IsActive)
            {
                Editor.OnConstructionComplete(room, buildType);
            }
            else
            {
                Rooms.CompleteConstruction(room, buildType, false);
            }
        }

        public void SetState(ILocationState state)
        {
            StateManager.SetState(state);
        }

        public ILocationState GetState()
        {
            return StateManager.GetState();
        }

        private void LoadObstacles(ServerInteraction.Location location)
        {
            Obstacles.SetObstacleEntries(location.ObstaclesList);
        }

        private void LoadRooms(ServerInteraction.Location location)
        {
            // Only creates room objects. Their stored state is applied later in InitRoomsAndUnits,
            // once every room exists.
            for (int i = 0; i < location.RoomsCount; ++i)
            {
                RoomEntry entry = location.GetRooms(i);
                Rooms.AddRoomFromEntry(entry);
            }
        }
        private void LoadUnits(ServerInteraction.Location location)
        {
            for (int i = 0; i < location.UnitsCount; ++i)
            {
                UnitEntry entry = location.GetUnits(i);

                // When visiting, units whose entry is not accepted are left out entirely, so they
                // also get no AfterLoadRoomStates call.
                if (Game.Instance.Location.IsVisit && !entry.Accepted)
                {
                    continue;
                }
                
                Units.AddUnitFromEntry(entry, true);
            }
        }

        private void InitRoomsAndUnits(ServerInteraction.Location location)
        {
            for (int i = 0; i < location.RoomsCount; ++i)
            {
                RoomEntry entry = location.GetRooms(i);
                // Rooms are found by the entry id. An id that LoadRooms did not register is logged
                // and skipped, and loading continues.
                RoomBase room = Rooms.GetRoomById(entry.Id);
                if (room == null)
                {
                    Debug.LogError("Cannot find room " + entry.Id);
                    continue;
                }

                // Загружаем данные по комнатам
                IRoomStateHolder[] states = room.GetComponents<IRoomStateHolder>();
                // Every IRoomStateHolder component on the room reads its own part from the same
                // entry.
                foreach (IRoomStateHolder t in states) t.Load(entry);
            }

            // Загружаем состояние юнитов после загрузки состояний комнат
            foreach (Unit unit in Units) unit.GetMovement().AfterLoadRoomStates();
        }

        public bool TryDepartUnit(Unit unit)
        {
            // A unit counts as lost when it is null or its queue time has run out. With StartTime
            // 100, Duration 50 and server time 150, 150 - 100 >= 50, so departure is refused with
            // the lost message.
            if (unit == null || ((unit.QueueState != null) && GameTime.ServerTime - unit.QueueState.StartTime >= unit.QueueState.Duration))
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Unit.Lost"));
                return false;
            }

            if (unit.IsChild())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Departed.Child.Fail"));
                return false;
            }

            if (unit.IsPregnant())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Departed.Pregnant.Fail"));
                return false;
            }

            // Refused without a message when exactly one unit of this sex is in the location, so a
            // unit that is the only one of its sex stays.
            if (Game.Instance.Location.Units.Count(element => element.Sex == unit.Sex) == 1)
            {
                return false;
            }

            // Unity's integer Random.Range excludes the upper bound, so one of four phrase keys,
            // with suffixes 0 to 3, is shown for 3 seconds.
            unit.gameObject.AddComponent<UnitPhrase>().ShowText(Localization.Get("LID.Units.Phrase." + Random.Range(0, 4)), 3f);
            unit.GetMovement().Move(UnitMovementStrategy.Type.DEPORTATION);

            // Each pass moves the whole stack of the first equipment item to storage. The loop
            // ends once Perform has emptied the container, and the null check ends it if the
            // container reports items but yields none.
            while (unit.GetEquipmentContainer().Count > 0)
            {
                UnitEquipment equipment = unit.GetEquipmentContainer().FirstOrDefault();
                if (equipment == null)
                {
                    break;
                }
                var moveToStorageOperator = new MoveEquipmentToStorageOperator(unit, equipment, equipment.Count);
                moveToStorageOperator.Perform();
            }

            // The server is told only after the equipment has been stored, and then the departed
            // count goes up.
            DeportationUnitCommand.Send(unit);
            DepartedUnitsCount += 1;
            return true;
        }

        public void SetCharacterName(string newName)
        {
            // The owner is rebuilt through its builder with the new name, and that same object
            // becomes the session owner, so both agree before the request is sent.
            LocationOwner = LocationOwner.ToBuilder().SetName(newName).Build();
            Main.Instance.Session.SessionOwner = LocationOwner;
            Game.Instance.TryToUpdateStatsOnMainScreen();
            // The request is stamped with the current server time.
            GameRequest request = new ExtendedGameRequest<SetCharacterNameRequest>(BaseRequest.Types.Type.SET_CHARACTER_NAME, GameTime.ServerTime, SetCharacterNameRequest.Cmd, SetCharacterNameRequest.CreateBuilder().SetName(newName).Build());
            ServerConnector.Instance.Send(request);
            Statistics.SendMetric(Statistics.Metric.MainTutorialStepFinished, 1001);
        }

        public void OnDestroy()
        {
            Quests.Clear();
            Achievements.Clear();
            Main.Instance.Session.Tutorial.TryStopTutorial(StopTutorialReason.DestroyLocation);

            // A refresh still waiting for the end of the frame is stopped so it does not touch
            // rooms after the location is destroyed. The field is set to null so a second call
            // skips this step.
            if (Main.Instance != null && _onRoomChangedCoroutine != null) {
                Main.Instance.StopCoroutine(_onRoomChangedCoroutine);
                _onRoomChangedCoroutine = null;
            }

            _rateMeController.Destroy();
        }
    }
}

using System;
using System.Collections;
using System.Linq;
using System.Threading;
using Sh.Audio;
using Sh.Battle;
using Sh.MultiProject;
using Sh.ResourceLoading;
using Sh.Rooms;
using Sh.ServerInteraction;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using UnityEngine;

namespace Sh
{
    /// <summary>
    /// The central behaviour of the game: it creates the managers, holds them for the rest of the
    /// program (Main.Instance) and on start runs the reload-game chain through the scene
    /// controller. Components the scene places on its object or children (gui manager, audio,
    /// materials, ...) are taken from there, the others are created.
    /// </summary>
    public class Main : MonoBehaviour
    {
        public static Main Instance { get; private set; }

        public GuiManager GuiManager { get; private set; }
        public GuiFactory GuiFactory { get; private set; }
        public ScreenManager ScreenManager { get; private set; }
        public MaterialsCollection MaterialsCollection { get; private set; }
        public SpriteStorages SpriteStorages { get; private set; }
        public AudioSystem Audio { get; private set; }
        public FpsMeter FpsMeter { get; private set; }
        public AbilityDescriptionFactoryContainer AbilityDescriptionFactories { get; private set; }
        public NativeEditBoxHandler NativeEditBoxHandler { get; private set; }
        public InputModuleImpl InputModuleImpl { get; private set; }
        public IProjectFactory ProjectFactory { get; private set; }

        public Session Session { get; private set; }
        public SceneController SceneController { get; private set; }
        public ResourcesVersions ResourcesVersions { get; private set; }
        public IResourcesManager ResourcesManager { get; private set; }
        public Sh.ResourceLoading.MaterialsManager MaterialsManager { get; private set; }
        public ChestResourcesManager ChestResourcesManager { get; private set; }
        public TimeUpdater TimeUpdater { get; private set; }
        public PathsContainer PathsContainer { get; private set; }
        public BattleControllerHolder BattleState { get; private set; }

        public bool IsApplicationQuiting { get; private set; }

        public Sh.BattleMap.BattleMapController TravelMap
        {
            get { return Session != null ? Session.TravelMap : null; }
        }

        private void Awake()
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
            ErrorHandler.Instance.Init(Thread.CurrentThread);

            // The plain managers first: the components' Awake may already read them.
            ResourcesVersions = new ResourcesVersions();
            ResourcesManager = new ResourcesManager(ResourcesVersions);
            MaterialsManager = new Sh.ResourceLoading.MaterialsManager();
            ChestResourcesManager = new ChestResourcesManager();
            TimeUpdater = new TimeUpdater();
            PathsContainer = new PathsContainer();
            BattleState = new BattleControllerHolder();

            GuiManager = GetOrAdd<GuiManager>();
            MaterialsCollection = GetOrAdd<MaterialsCollection>();
            SpriteStorages = GetOrAdd<SpriteStorages>();
            Audio = GetOrAdd<AudioSystem>();
            FpsMeter = GetOrAdd<FpsMeter>();
            AbilityDescriptionFactories = GetOrAdd<AbilityDescriptionFactoryContainer>();
            NativeEditBoxHandler = GetOrAdd<NativeEditBoxHandler>();
            InputModuleImpl = GetOrAdd<InputModuleImpl>();
            ProjectFactory = GetProjectFactoryProvider().CreateProjectFactory();
            GetOrAdd<ServerConnector>();

            GuiFactory = new GuiFactory();
            // The screens are the gui manager's.
            ScreenManager = (ScreenManager) GuiManager.ScreenManager;
            SceneController = new SceneController();
            // The scene's camera that draws the unit a dialog shows, on only while a dialog uses it.
            SceneController.PortraitsCamera = transform.Find("PortraitsCamera").GetComponent<Camera>();
        }

        private void Start()
        {
            SceneController.Reload(ReloadReason.GameStart);
        }

        private void Update()
        {
            TimeUpdater.Update();
            // Triggers that fired during play (a construction completing, ...) reach their
            // listeners.
            if (Session != null)
            {
                Session.Tutorial.DispatchTriggers();
            }
        }

        /// <summary>
        /// Pausing the application leaves a location state that asks for it (a selected room, a
        /// dragged unit) for the default state.
        /// </summary>
        private void OnApplicationPause(bool paused)
        {
            if (paused && Game.LocationExists() && Game.Instance.Location.GetState().SwitchToMainStateDefaultOnApplicationPause)
            {
                Game.Instance.Location.SetState(Sh.LocationState.MainStateDefault.Instance);
            }
        }

        private void OnApplicationQuit()
        {
            IsApplicationQuiting = true;
            ErrorHandler.Instance.Save();
            SharedData.Save();
        }

        /// <summary>
        /// A new session for the authorized player; the previous one is disposed.
        /// </summary>
        public void RecreateSession(AuthorizationResponse authorizationResponse)
        {
            if (Session != null)
            {
                Session.Dispose();
            }
            Session = new Session(ScreenManager, authorizationResponse);
            Session.SetTimer(TimeUpdater);
            SessionCreated?.Invoke(Session);
        }

        /// <summary>
        /// Raised with each new session (after authorization): the GUI's parts that follow the
        /// session's controllers subscribe here, as no session exists when they wake.
        /// </summary>
        public event Action<Session> SessionCreated;

        public ILocationFactory CreateLocationFactory(BaseResponse locationResponse)
        {
            return new LocationFactory(ScreenManager).CreateFactory(locationResponse);
        }

        public void InitGameInstance(ILocationFactory factory, LocationData locationData, Sh.Location.CustomizeCastleManager customizeCastle)
        {
            // Game is the location scene's behaviour: it exists once the scene is loaded.
            FindObjectOfType<Game>().InitLocation(factory, locationData, customizeCastle);
        }

        /// <summary>
        /// Stops time updates of the location and the current battle, before a reload or a visit.
        /// </summary>
        public void PauseAllActivity()
        {
            TimeUpdater.StopUpdatingLocation();
            if (BattleState.IsInBattle())
            {
                BattleState.AbortCurrentBattle();
            }
        }

        public FullScreenResources AddResourceProgressBarsTo(Transform parent, LocationResourcesCollection resources,
            bool horizontalSafeFields)
        {
            FullScreenResources fullScreenResources = GuiFactory.CreateGuiInParent<FullScreenResources>(parent);
            fullScreenResources.SetResources(resources);
            return fullScreenResources;
        }

        public static void CloseGame()
        {
            Application.Quit();
        }

        private T GetOrAdd<T>() where T : Component
        {
            T component = GetComponentInChildren<T>();
            return component != null ? component : gameObject.AddComponent<T>();
        }

        /// <summary>
        /// The scene places the project's factory provider on this object; without one, the
        /// program's own provider is added.
        /// </summary>
        private IProjectFactoryProvider GetProjectFactoryProvider()
        {
            IProjectFactoryProvider provider = GetComponentInChildren<IProjectFactoryProvider>();
            if (provider != null)
            {
                return provider;
            }
            Type providerType = typeof(Main).Assembly.GetTypes()
                .First(type => typeof(IProjectFactoryProvider).IsAssignableFrom(type) && !type.IsAbstract
                               && typeof(Component).IsAssignableFrom(type));
            return (IProjectFactoryProvider) gameObject.AddComponent(providerType);
        }
    }
}

using System.Collections.Generic;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.ProgressBars;
using Sh.UnityUI.Screens;
using Sh.VisualEffects;
using UnityEngine;
using CustomizeCastleManager = Sh.Location.CustomizeCastleManager;

namespace Sh
{
    /// <summary>
    /// The location scene's behaviour: builds the location from its factory and data, owns the
    /// camera, the touch handler and the location's time-dependent objects, and steps the location
    /// every frame. Other code reaches it through Game.Instance, which reads as null once the
    /// location is gone.
    /// </summary>
    public class Game : MonoBehaviour
    {
        private static readonly GameWrapper.MutableGameWrapper MutableInstance = new GameWrapper.MutableGameWrapper();

        private readonly LocationTimedObjectCollection _timedObjects = new LocationTimedObjectCollection();
        private LocationView _locationView;
        private bool _paused;

        public static GameWrapper Instance
        {
            get { return MutableInstance; }
        }

        /// <summary>
        /// The player's game id, given by the server at authorization.
        /// </summary>
        public static int Id { get; private set; }

        public static void SetGameId(int id)
        {
            Id = id;
            UnityUI.GameIdHolder.Instance.SetGameId(id);
        }

        public static bool LocationExists()
        {
            return Instance != null;
        }

        public static bool IsOurNormalLocation()
        {
            return LocationExists() && Instance.Location.Type == LocationType.OurNormal;
        }

        public static bool IsNotOurNormalLocation()
        {
            return !IsOurNormalLocation();
        }

        public static bool IsVisitLocation()
        {
            return LocationExists() && Instance.Location.Type != LocationType.OurNormal;
        }

        public static bool IsInCrusade()
        {
            return Main.Instance.GuiManager.HasDialog<CrusadeManagementDialog>();
        }

        public BaseLocation Location { get; private set; }
        public CameraNavigator CameraNavigator { get; private set; }
        public LocationTouchHandler TouchHandler { get; private set; }
        public Camera MainCamera { get; private set; }
        public float TimeBetweenFrames { get; private set; }

        public ITimeDependedObjectsCollection TimedGameObjectsCollection
        {
            get { return _timedObjects; }
        }

        private void Awake()
        {
            MutableInstance.SetGame(this);
            // The scene's location view: the castle customization reads it before the location
            // is built.
            _locationView = GetComponentInChildren<LocationView>() ?? gameObject.AddComponent<LocationView>();
        }

        /// <summary>
        /// Builds the location: camera, touch handler and view first, then the location itself in
        /// the factory's default state.
        /// </summary>
        public void InitLocation(ILocationFactory factory, LocationData data, CustomizeCastleManager customizeCastle)
        {
            MainCamera = Camera.main != null ? Camera.main : new GameObject("MainCamera").AddComponent<Camera>();
            CameraNavigator = new CameraNavigator(MainCamera);
            TouchHandler = GetComponent<LocationTouchHandler>() ?? gameObject.AddComponent<LocationTouchHandler>();
            _locationView = GetComponentInChildren<LocationView>() ?? gameObject.AddComponent<LocationView>();

            Main.Instance.TimeUpdater.AddCollection(_timedObjects);
            // The rooms' shared light and door materials, which the rooms' furniture uses.
            Sh.Rooms.RoomPartsBatcher.Init();
            Location = factory.CreateLocation(customizeCastle);
            Location.Init(factory.CreateDefaultState(data), data, _timedObjects);
        }

        public bool IsAliveWithLocation()
        {
            return this != null && Location != null;
        }

        private void Update()
        {
            TimeBetweenFrames = Time.deltaTime;
            if (Location != null && !_paused)
            {
                Location.Update();
            }
        }

        public MainScreen GetMainScreen()
        {
            return Main.Instance.ScreenManager.GetScreen<MainScreen>();
        }

        public void TryToUpdateStatsOnMainScreen()
        {
            var screen = GetMainScreen();
            if (screen != null)
            {
                screen.ForceUpdateResources();
            }
        }

        public LocationView GetLocationView()
        {
            return _locationView;
        }

        public CustomizeCastleManager CreateCustomizeManager()
        {
            return new CustomizeCastleManager(_locationView);
        }

        public Vector3 ScreenToRoomCoordinate(Vector2 screen)
        {
            // Rooms stand on the z = 0 plane.
            return MainCamera.ScreenToWorldPoint(new Vector3(screen.x, screen.y, -MainCamera.transform.position.z));
        }

        /// <summary>
        /// The sprite flies from one point of the screen to another, over the dialog that plays it
        /// or else over the main screen.
        /// </summary>
        public void TryToPlayEffectWithSprite(Vector3 from, Vector3 to, Sprite sprite, GameObject parentGui = null)
        {
            CreateFlightEffect(parentGui).SetPointsWithCustomSprite(sprite, from, to);
        }

        /// <summary>
        /// Up to max pieces of the resource fly from its bar on the main screen to what spends it.
        /// </summary>
        public void TryToPlayResourceSpendEffect(ResourceType? resource, GameObject consumer, int max, GameObject parentGui = null)
        {
            var bar = GetResourceBar(resource);
            if (bar == null || consumer == null)
            {
                return;
            }

            CreateFlightEffect(parentGui).SetPoints(max, resource, bar.transform.position, consumer);
        }

        /// <summary>
        /// Up to max pieces of the resource fly from the point of the screen to its bar on the main
        /// screen; the happiness (no type) has no bar to fly to.
        /// </summary>
        public void TryToPlayResourceCollectEffect(ResourceType? resource, Vector3 screenPos, int max, GameObject parentGui = null)
        {
            var bar = GetResourceBar(resource);
            if (bar == null)
            {
                return;
            }

            CreateFlightEffect(parentGui).SetPoints(max, resource, screenPos, bar.gameObject);
        }

        private ResourceProgressBar GetResourceBar(ResourceType? resource)
        {
            return resource.HasValue && GetMainScreen() != null ? GetMainScreen().GetProgressBar(resource.Value) : null;
        }

        private ResourceCollectEffect CreateFlightEffect(GameObject parentGui)
        {
            var parent = parentGui != null ? parentGui.transform : GetMainScreen().transform;
            return Main.Instance.GuiFactory.CreateGuiInParent<ResourceCollectEffect>(parent);
        }

        public void PauseAllActivity()
        {
            _paused = true;
            if (Location != null)
            {
                Location.PauseAllActivity();
            }
        }

        public void OnBeforeDestruction()
        {
            if (Location != null)
            {
                Location.OnBeforeDestruction();
            }
        }

        private void OnDestroy()
        {
            Main.Instance.TimeUpdater.RemoveCollection(_timedObjects);
            _timedObjects.Reset();
            if (Location != null)
            {
                Location.OnDestroy();
                Location = null;
            }
        }

        /// <summary>
        /// The location's time-dependent objects, stepped by the time updater.
        /// </summary>
        private class LocationTimedObjectCollection : ITimeDependedObjectsCollection
        {
            private readonly List<ITimeDependentBehaviour> _behaviours = new List<ITimeDependentBehaviour>();

            public void Update()
            {
                foreach (var behaviour in _behaviours.ToArray())
                {
                    behaviour.UpdateGameTime();
                }
            }

            public void Reset()
            {
                _behaviours.Clear();
            }

            public void AddBehaviour(ITimeDependentBehaviour behaviour)
            {
                if (!_behaviours.Contains(behaviour))
                {
                    _behaviours.Add(behaviour);
                }
            }

            public void RemoveBehaviour(ITimeDependentBehaviour behaviour)
            {
                _behaviours.Remove(behaviour);
            }
        }
    }
}

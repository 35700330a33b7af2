/*
 * Runs the player's own location. It fills BaseLocation's init hooks from full location data:
 * owner info, experience and last rewarded level, happiness, storage, units, and resources with
 * the safe deposit. It also adds invasions, a social network controller and the travel map portal
 * as time-driven behaviours. After init it builds battle map views, starts the portal and wish
 * views, and turns on ad-based training reduction for listed rooms. It then runs the pending
 * back-to-location executor, starts quests, and may ask for a character name. Construction
 * completions go to the editor while it is active.
 */
using System.Collections.Generic;
using Sh.BattleMap;
using Sh.Defence;
using Sh.Location;
using Sh.LocationState;
using Sh.Rooms;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.GuiSystem;
using Sh.Units;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;
using IMutableScreenManager = Sh.UnityUI.GuiSystem.IMutableScreenManager;

namespace Sh
{
    public class OurNormalLocation : BaseLocation
    {
        /// <summary>
        /// Static, so the flag outlives location instances: once an over-max resource has been
        /// reported, later loads skip the check.
        /// </summary>
        private static bool _resourcesExceedsMaxSent;

        private readonly FakeSocialNetworkController _fakeSocialNetworkController;
        private readonly Portal.PortalController _portalController;

        private readonly WishViewController _wishViews;

        public OurNormalLocation(IMutableScreenManager screenManager,
                                 CustomizeCastleManager customizeCastle) : base(screenManager, customizeCastle)
        {
            _fakeSocialNetworkController = new FakeSocialNetworkController(Quests.ChangedEvent);

            // The portal controller belongs to the session; this location only adds it as a
            // time-driven behaviour and tells it when the location loads and is destroyed.
            _portalController = Main.Instance.Session.TravelMap.Portal;
            _wishViews = new WishViewController();
        }

        public override LocationType Type => LocationType.OurNormal;

        protected override void PrepareInit(LocationData locationData)
        {
            // The `as` cast yields null for any other data type, and that null is passed on
            // unchecked.
            var data = locationData as OurNormalLocationData;
            Main.Instance.Session.Owner.UpdateFromOurLocationData(data);
            OurResources = new LocationResourcesCollection();
            // The player owns this location, so one collection serves as both OurResources and
            // LocationOwnerResources, and InitResources fills it once for both.
            LocationOwnerResources = OurResources;
        }

        protected override void InitLevelManager(LocationData locationData)
        {
            LevelManager.Init(locationData.Location.Experience, locationData.Location.LastRewardedLevel);
        }

        protected override LocationDefencesDisplay CreateLocationDefencesDisplay()
        {
            return new LocationDefencesDisplay(Game.Instance.GetLocationView().GetBackgroundTransform(),
                                               LocationDefenceObject.PlacementType.MyLocation);
        }

        protected override void InitHappiness(LocationData locationData)
        {
            Happiness.Init(locationData.Location.Happiness.Value, locationData.Location.Happiness.UpdateTime);
        }

        protected override void InitStorage(LocationData locationData)
        {
            Storage.Load(locationData.Location);
        }

        protected override void LoadUnits(LocationData locationData)
        {
            foreach (var unitEntry in locationData.Location.UnitsList)
                Units.AddUnitFromEntry(unitEntry, true);
        }

        protected override void InitResources(LocationData locationData)
        {
            // Loads current resources and the safe deposit from the location data.
            OurResources.InitOurResourcesInOurLocation(
                ResourcesCollection.CreateFromData(locationData.Location.Resources),
                ResourcesCollection.CreateFromData(locationData.Location.SafeDeposit));

            if (!_resourcesExceedsMaxSent)
                CheckResourcesExceedsMax();
        }

        private static void CheckResourcesExceedsMax()
        {
            // Reads the location through Game.Instance.Location rather than through this instance.
            foreach (var kvp in Game.Instance.Location.LocationOwnerResources.Max)
            {
                var current = Game.Instance.Location.LocationOwnerResources.Current[kvp.Key];
                // Example: with a max of 1000 and a current value of 1200, it logs both values and
                // an error, sets the flag, and stops at this first key.
                if (current > kvp.Value)
                {
                    Logger.LogFormat("OurNormalLocation.InitResources {0} : {1} / {2}", kvp.Key, current, kvp.Value);
                    Logger.Error("OurNormalLocation.InitResources exceeds max");

                    _resourcesExceedsMaxSent = true;
                    break;
                }
            }
        }

        protected override void InitGameTimeDependedBehaviours()
        {
            // The base behaviours are added first, then the three owned by this location type.
            base.InitGameTimeDependedBehaviours();

            _timeDependedObjectsCollection.AddBehaviour(Invasions);
            _timeDependedObjectsCollection.AddBehaviour(_fakeSocialNetworkController);
            _timeDependedObjectsCollection.AddBehaviour(_portalController);
        }

        protected override void OnInitComplete(LocationData data)
        {
            // BattleMapViews is created only here; OnDestroy disposes it.
            BattleMapViews = new BattleMapViewController();
            BattleMapViews.Init();

            _portalController.InitAfterOurLocationLoaded();
            _wishViews.Init();

            // актвация бесплатного дожуливания в присуттсвующих залах
            List<RoomBase> adsFreeRooms =
                Rooms.FindAll(item => { return data.AdsEnabledTrainRoomIds.IndexOf(item.Id) >= 0; });
            // IndexOf >= 0 is a membership test against the ids in the data. Listed rooms with no
            // training get nothing.
            foreach (var roomBase in adsFreeRooms)
            {
                if (roomBase.GetTraining() != null)
                {
                    roomBase.GetTraining().SetAdsDecreaseEnable();
                }
            }

            // Runs only after the views, portal and wishes are set up, and before quests start.
            Main.Instance.Session.BackToLocationExecutor.TryExecute();
            Quests.Init();

            // A null or empty name counts as missing. The name dialog is held back while the main
            // tutorial runs.
            var hasPlayerName = !string.IsNullOrEmpty(Owner.Name);
            if (!hasPlayerName && !Main.Instance.Session.Tutorial.IsUnderMainTutorial())
            {
                Main.Instance.GuiManager.ShowDialog<EnterCharacterNameDialog>();
            }
        }

        public override void OnConstructionComplete(RoomBase room, RoomEntry.Types.BuildType buildType, bool instant)
        {
            // When the editor is active it gets the completion instead of Rooms. The workers
            // display is refreshed in both cases.
            if (Editor.IsActive)
                Editor.OnConstructionComplete(room, buildType, instant);
            else
                Rooms.CompleteConstruction(room, buildType, instant);

            var screen = Game.Instance.GetMainScreen();
            screen.RefreshWorkers();
        }

        protected override void OnUpdate()
        {
            // Per-frame work here only drives the editor, and only while it is active.
            if (Editor.IsActive)
                Editor.Update();
        }

        public override void OnDestroy()
        {
            // Base teardown runs before this type's own objects are released.
            base.OnDestroy();

            _wishViews.Dispose();
            _timeDependedObjectsCollection.Reset();
            _fakeSocialNetworkController.Destroy();
            _portalController.OnDestroyOurLocation();

            // BattleMapViews is only set in OnInitComplete, hence the null check. Clearing it
            // means a second OnDestroy skips this block.
            if (BattleMapViews != null)
            {
                BattleMapViews.Dispose();
                BattleMapViews = null;
            }
        }
    }

    public class OurNormalLocationFactory : ILocationFactory
    {
        private readonly IMutableScreenManager _screenManager;

        public OurNormalLocationFactory(IMutableScreenManager screenManager)
        {
            _screenManager = screenManager;
        }

        public ILocationState CreateDefaultState(LocationData data)
        {
            // Always returns the shared MainStateDefault instance and ignores the data.
            return MainStateDefault.Instance;
        }

        public BaseLocation CreateLocation(CustomizeCastleManager customizeCastle)
        {
            return new OurNormalLocation(_screenManager, customizeCastle);
        }

        public LocationData CreateLocationData(BaseResponse locationResponse)
        {
            // Takes the LocationResponse extension and passes null as the third argument, along
            // with the ad-enabled training room ids and the hero flag.
            var response = locationResponse.GetExtension(LocationResponse.Cmd);
            return new OurNormalLocationData(response.Location, response.Character, null,
                                             response.CustomizeCastleState, response.PlayerExtendedInfo,response.AdsEnabledTrainRoomIdsList,response.HeroEnabled);
        }
    }
}

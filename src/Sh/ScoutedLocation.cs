/*
 * Shows another player's location during scouting, built from a ScoutPlayerResponse. PrepareInit
 * stores the scout info, builds the attacker squad, looks up the PvP point and updates the session
 * owner from the attacker info. It also creates separate resource collections for the attacker and
 * the location owner, which InitResources fills along with trophies. Type reports Revenge when the
 * scout info has a positive revenge battle start time and Scout otherwise; ReloadLocation re-sends
 * the matching request. The happiness, storage, completion and update hooks do nothing.
 */
using System.Collections.Generic;
using Sh.Defence;
using Sh.Location;
using Sh.LocationState;
using Sh.Rooms;
using Sh.ServerInteraction;
using Sh.Units;

namespace Sh
{
    public class ScoutedLocation : BaseLocation
    {
        private ScoutPlayerResponse _scoutInfo;
        private BattleSquad _attackerSquad;

        public ScoutedLocation(UnityUI.GuiSystem.IMutableScreenManager screenManager,
                               CustomizeCastleManager customizeCastle) :
            base(screenManager, customizeCastle)
        {
        }

        /// <summary>
        /// Before PrepareInit, _scoutInfo is null, so the type is Scout. A start time of 0, or no
        /// start time, also gives Scout.
        /// </summary>
        public override LocationType Type =>
            _scoutInfo != null && _scoutInfo.HasRevengedBattleStartTime && _scoutInfo.RevengedBattleStartTime > 0
                ? LocationType.Revenge
                : LocationType.Scout;

        public TravelMapResponse.Types.PvpPoint PvpPoint { get; private set; }
        /// <summary>
        /// This property and the Attacker properties below read _scoutInfo, so they only work after
        /// PrepareInit.
        /// </summary>
        public PvpPointInfo PvpPointInfo => _scoutInfo.PvpPointInfo;

        public int AttackerMaxSquadSize => _scoutInfo.AttackerInfo.MaxSquadSize;

        public BattleSquad GetAttackerSquad()
        {
            return _attackerSquad;
        }

        public int AttackerThroneLevel => _scoutInfo.AttackerInfo.ThroneLevel;
        public int AttackerHospitalLevel => _scoutInfo.AttackerInfo.HospitalLevel;
        public IList<SpellInfo> AttackerSpells => _scoutInfo.AttackerInfo.SpellsInfoList;
        public int AttackerHospitalStackSize => _scoutInfo.AttackerInfo.HospitalStackSize;

        protected override void PrepareInit(LocationData locationData)
        {
            _scoutInfo = ((ScoutLocationData) locationData).ScoutInfo;
            _attackerSquad = new BattleSquad(_scoutInfo.AttackerSquad);
            // The PvP point is found on the session travel map by the id carried in the scout
            // info.
            PvpPoint = Main.Instance.Session.TravelMap.PvP.GetPvpPointByTravelPointId(_scoutInfo.PvpPointInfo.PvpPointId);

            // The session owner is updated from the attacker, who is the player doing the
            // scouting.
            Main.Instance.Session.Owner.UpdateFromVisitorInfo(_scoutInfo.AttackerInfo);
            OurResources = new LocationResourcesCollection();
            // Unlike the player's own location, the attacker's resources and the scouted owner's
            // resources are kept in two separate collections.
            LocationOwnerResources = new LocationResourcesCollection();
        }

        protected override void InitResources(LocationData locationData)
        {
            // The attacker's own resources and capacity come from the scout info; the scouted
            // owner's resources come from the location data.
            OurResources.InitOurResourcesInVisit(_scoutInfo.AttackerInfo.Resources,
                                                 _scoutInfo.AttackerInfo.ResourcesCapacity);
            LocationOwnerResources.InitForeignResourcesInVisitedLocation(
                ResourcesCollection.CreateFromData(locationData.Location.Resources));
            TrophyManager.Init(((ScoutLocationData) locationData).TrophiesInfo);
        }

        public void ReloadLocation()
        {
            // Revenge is re-requested with the stored start time and the owner id; a plain scout
            // re-scouts the same PvP point.
            if (Type == LocationType.Revenge)
            {
                // ReSharper disable once PossibleInvalidOperationException
                Battle.BattleCommands.SendScoutRevenge(_scoutInfo.RevengedBattleStartTime, Owner.Id);
            }
            else
            {
                ScoutPlayerCommand.ScoutPlayer(PvpPointInfo.PvpPointId);
            }
        }

        protected override void InitLevelManager(LocationData locationData)
        {
            // A visit uses only Owner.Level, with no experience data.
            LevelManager.InitForVisit(Owner.Level);
        }

        protected override LocationDefencesDisplay CreateLocationDefencesDisplay()
        {
            return new LocationDefencesDisplay(Game.Instance.GetLocationView().GetBackgroundTransform(),
                                               LocationDefenceObject.PlacementType.VisitLocation);
        }

        protected override void InitHappiness(LocationData locationData)
        {
        }

        protected override void InitStorage(LocationData locationData)
        {
        }

        protected override void LoadUnits(LocationData locationData)
        {
            // Only accepted units are placed; the rest are skipped.
            foreach (var unitEntry in locationData.Location.UnitsList)
            {
                if (!unitEntry.Accepted)
                    continue;

                Units.AddUnitFromEntry(unitEntry, true);
            }
        }

        protected override void InitGameTimeDependedBehaviours()
        {
            base.InitGameTimeDependedBehaviours();
        }

        protected override void OnInitComplete(LocationData data)
        {
        }

        public override void OnConstructionComplete(RoomBase room, RoomEntry.Types.BuildType buildType, bool instant)
        {
        }

        protected override void OnUpdate()
        {
        }
    }
}

/*
 * Shows another player's location during a plain visit. PrepareInit updates the session owner from
 * the visitor info, creates separate resource collections and keeps the copied location changes.
 * InitResources loads the visitor's resources and capacity and initializes trophies. Only accepted
 * units are placed, and the happiness, storage, completion and update hooks do nothing.
 */
using Sh.Defence;
using Sh.Location;
using Sh.LocationState;
using Sh.Rooms;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;
using Sh.Units;

namespace Sh
{
  public class VisitedLocation : BaseLocation
  {
    public VisitedLocation(IMutableScreenManager screenManager,
                           CustomizeCastleManager customizeCastle) :
      base(screenManager, customizeCastle)
    {
    }

    public override LocationType Type => LocationType.Visit;

    public CopiedLocationChanges LocationChanges { get; private set; }

    protected override void PrepareInit(LocationData locationData)
    {
      var data = (VisitLocationData) locationData;
      Main.Instance.Session.Owner.UpdateFromVisitorInfo(data.VisitorInfo);
      OurResources = new LocationResourcesCollection();
      // Unlike ScoutedLocation, InitResources here fills only OurResources; the owner collection
      // is left as created.
      LocationOwnerResources = new LocationResourcesCollection();

      // Keeps the data's change set so other code can read it through LocationChanges.
      LocationChanges = data.LocationChanges;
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
      foreach (var unitEntry in locationData.Location.UnitsList)
      {
        // Units not yet accepted are not shown.
        if (!unitEntry.Accepted)
          continue;

        Units.AddUnitFromEntry(unitEntry, true);
      }
    }

    protected override void InitResources(LocationData locationData)
    {
      var visitData = (VisitLocationData) locationData;
      OurResources.InitOurResourcesInVisit(visitData.VisitorInfo.Resources,
        visitData.VisitorInfo.ResourcesCapacity);

      TrophyManager.Init(visitData.TrophiesInfo);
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

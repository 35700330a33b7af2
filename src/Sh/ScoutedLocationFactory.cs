/*
 * Builds scouted locations. CreateLocationData wraps the ScoutPlayerResponse extension in
 * ScoutLocationData. CreateDefaultState casts its data back to ScoutLocationData to build a scout
 * visit state, so it expects data made here. CreateDefaultState is virtual so the revenge factory
 * can swap in its own state.
 */
using Sh.Location;
using Sh.LocationState;
using Sh.ServerInteraction;
using Sh.UnityUI.GuiSystem;

namespace Sh
{
  public class ScoutedLocationFactory : ILocationFactory
  {
    private readonly IMutableScreenManager _screenManager;

    public ScoutedLocationFactory(IMutableScreenManager screenManager)
    {
      _screenManager = screenManager;
    }

    public virtual ILocationState CreateDefaultState(LocationData data)
    {
      return VisitStateBase.CreateForScout(((ScoutLocationData) data).ScoutInfo);
    }

    public BaseLocation CreateLocation(CustomizeCastleManager customizeCastle)
    {
      return new ScoutedLocation(_screenManager, customizeCastle);
    }

    public LocationData CreateLocationData(BaseResponse locationResponse)
    {
      var response = locationResponse.GetExtension(ScoutPlayerResponse.Cmd);
      return new ScoutLocationData(response);
    }
  }
}

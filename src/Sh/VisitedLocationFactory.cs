/*
 * Builds visited locations. CreateLocationData wraps the VisitPlayerResponse extension in
 * VisitLocationData, and CreateLocation makes a VisitedLocation with the stored screen manager.
 * The default visit state needs nothing from the data.
 */
using Sh.Location;
using Sh.LocationState;
using Sh.ServerInteraction;
using Sh.UnityUI.GuiSystem;

namespace Sh
{
  public class VisitedLocationFactory : ILocationFactory
  {
    private readonly IMutableScreenManager _screenManager;

    public VisitedLocationFactory(IMutableScreenManager screenManager)
    {
      _screenManager = screenManager;
    }

    public ILocationState CreateDefaultState(LocationData data)
    {
      // Ignores the data, since the visit state is built without it.
      return VisitStateBase.CreateForVisit();
    }

    public BaseLocation CreateLocation(CustomizeCastleManager customizeCastle)
    {
      return new VisitedLocation(_screenManager, customizeCastle);
    }

    public LocationData CreateLocationData(BaseResponse locationResponse)
    {
      var response = locationResponse.GetExtension(VisitPlayerResponse.Cmd);
      return new VisitLocationData(response);
    }
  }
}

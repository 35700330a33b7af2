/*
 * Reuses the scout factory for creating the location and its data, and only swaps the default
 * state for a revenge visit state built from the scout info. The data must be ScoutLocationData,
 * or the cast throws InvalidCastException.
 */
using Sh.LocationState;
using Sh.UnityUI.GuiSystem;

namespace Sh
{
  public class RevengedLocationFactory : ScoutedLocationFactory
  {
    public RevengedLocationFactory(IMutableScreenManager screenManager) : base(screenManager)
    {
    }

    public override ILocationState CreateDefaultState(LocationData data)
    {
      return VisitStateBase.CreateForRevenge(((ScoutLocationData) data).ScoutInfo);
    }
  }
}

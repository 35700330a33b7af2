/*
 * Builds a location from a castle customization manager, its data from a server response, and a
 * default state for that data.
 */
using Sh.Location;
using Sh.ServerInteraction;

namespace Sh
{
    public interface ILocationFactory
    {
        BaseLocation CreateLocation(CustomizeCastleManager customizeCastle);

        LocationData CreateLocationData(BaseResponse locationResponse);

        ILocationState CreateDefaultState(LocationData data);
    }
}

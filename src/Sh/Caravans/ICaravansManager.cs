using Sh.ServerInteraction;

namespace Sh.Caravans
{
    /// <summary>
    /// The caravans of our location: their state comes from the server.
    /// </summary>
    public interface ICaravansManager
    {
        void InitState(CaravanStateResponse stateResponse);
    }
}

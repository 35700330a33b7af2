/*
 * Resource queries and changes for a location. It checks single amounts or whole prices, finds
 * what is missing, checks storage room, buys resources or applies deltas, and opens the shop with
 * a completion callback.
 */
using Sh.Settings;

namespace Sh
{
    public interface ILocationResourcesContext
    {
        bool HasEnoughResource(ResourceType resType, int amount);

        bool HasEnoughResources(ResourcesCollection price);

        /// <summary>
        /// Takes a collection named insufficient, which matches the output of
        /// GetInsufficientResources.
        /// </summary>
        bool HasEnoughPlaceForAllResources(ResourcesCollection insufficient);

        ResourcesCollection GetInsufficientResources(ResourcesCollection price);

        int GetResource(ResourceType resType);

        bool IsOwnerResourceAvailable(ResourceType resType);

        void BuyResources(ResourcesCollection resources);

        void DeltaResources(ResourcesCollection resources);

        void OpenShop(System.Action callback);
    }
}

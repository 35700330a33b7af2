using System;
using System.Linq;
using Sh.Checkers;
using Sh.Rooms;
using Sh.ServerInteraction;
using Sh.Settings;
using Resources = Sh.Settings.Resources;

namespace Sh
{
    /// <summary>
    /// The resources of one side of a location: what it holds (Current) and how much its
    /// storages take (Max). Limited resources never go above Max or below zero; every change is
    /// announced per resource type.
    /// </summary>
    public class LocationResourcesCollection
    {
        public delegate void ResourceChangedDelegate(ResourceType type);

        public event ResourceChangedDelegate OnResourceChanged;

        public ResourcesCollection Current { get; private set; }
        public ResourcesCollection Max { get; private set; }

        /// <summary>
        /// The part of the resources that a lost battle cannot take.
        /// </summary>
        public ResourcesCollection SafeDeposit { get; private set; }

        public LocationResourcesCollection()
        {
            Current = new ResourcesCollection();
            Max = new ResourcesCollection();
            SafeDeposit = new ResourcesCollection();
        }

        public void InitOurResourcesInOurLocation(ResourcesCollection resources, ResourcesCollection safeDeposit)
        {
            Current = resources.Clone();
            SafeDeposit = safeDeposit.Clone();
            RecountRooms();
            NotifyAll();
        }

        /// <summary>
        /// Visiting someone, our own resources and capacity come from the server as they are.
        /// </summary>
        public void InitOurResourcesInVisit(Resources resources, Resources capacity)
        {
            Current = ResourcesCollection.CreateFromData(resources);
            Max = ResourcesCollection.CreateFromData(capacity);
            NotifyAll();
        }

        public void InitForeignResourcesInVisitedLocation(ResourcesCollection resources)
        {
            Current = resources.Clone();
            RecountRooms();
            NotifyAll();
        }

        /// <summary>
        /// Max is the sum of the capacities of the location's storages (storage rooms and the
        /// throne); each storage is then shown filled with its share of the current amount.
        /// </summary>
        public void RecountRooms()
        {
            if (!Game.LocationExists())
            {
                return;
            }

            var storages = Game.Instance.Location.Rooms.GetRoomComponents<TreasureStorage>();
            var max = new ResourcesCollection();
            foreach (var storage in storages)
            {
                max += storage.GetCapacity();
            }

            Max = max;

            var left = Current.Clone();
            foreach (var storage in storages)
            {
                foreach (var capacity in storage.GetCapacity())
                {
                    var value = Math.Min(capacity.Value, Math.Max(0, left[capacity.Key]));
                    storage.SetCurrentValue(capacity.Key, value);
                    left[capacity.Key] -= value;
                }
            }
        }

        public void DeltaResources(ResourcesCollection delta)
        {
            foreach (var pair in delta)
            {
                var value = Math.Max(0, Current[pair.Key] + pair.Value);
                if (!IsUnlimited(pair.Key) && pair.Value > 0 && Max.Contains(pair.Key))
                {
                    value = Math.Min(value, Math.Max(Max[pair.Key], Current[pair.Key]));
                }

                Current[pair.Key] = value;
            }

            RecountRooms();
            foreach (var pair in delta)
            {
                Notify(pair.Key);
            }
        }

        public void DeltaResources(ResourceType type, int value)
        {
            DeltaResources(new ResourcesCollection(type, value));
        }

        public bool HasEnoughResource(ResourceType type, int value)
        {
            return LocationResourcesHelper.HasEnoughResource(Current, type, value);
        }

        public bool HasEnoughResources(ResourcesCollection price)
        {
            return LocationResourcesHelper.HasEnoughResources(Current, price);
        }

        public ResourcesCollection GetInsufficientResources(ResourcesCollection price)
        {
            return LocationResourcesHelper.GetInsufficientResources(Current, price);
        }

        public bool HasEnoughPlaceForAllResources(ResourcesCollection resources)
        {
            return LocationResourcesHelper.HasEnoughPlaceForAllResources(Current, Max, resources);
        }

        public bool HasMaxPosibleResources(ResourceType type)
        {
            return !IsUnlimited(type) && Current[type] >= Max[type];
        }

        /// <summary>
        /// Buys the given resources for diamonds at the server's convert prices.
        /// </summary>
        public void BuyResources(ResourcesCollection resources)
        {
            var cost = MoneyUtils.GetDiamondsToBuyResources(resources);
            ServerConnector.Instance.Send(new ExtendedGameRequest<BuyResourcesRequest>(
                BaseRequest.Types.Type.BUY_RESOURCES,
                BuyResourcesRequest.Cmd,
                new BuyResourcesRequest(resources.ToData(), cost)));

            DeltaResources(resources + new ResourcesCollection(ResourceType.DIAMOND, -cost));
        }

        /// <summary>
        /// Runs the action when the diamonds are there; otherwise the checker offers the shop and
        /// the action runs once the player comes back with enough.
        /// </summary>
        public void TryDoActionForDiamonds(int diamonds, Action action)
        {
            var price = new ResourcesCollection(ResourceType.DIAMOND, diamonds);
            if (!ComplexChecker.CheckAndShowDialog(CheckerCaseFactory.CreateForHasEnoughResources(price), () => TryDoActionForDiamonds(diamonds, action)))
            {
                return;
            }

            action();
        }

        private static bool IsUnlimited(ResourceType type)
        {
            var description = DataHelper.GetResourceDescription(type);
            return description != null && description.Unlimited;
        }

        private void NotifyAll()
        {
            foreach (var type in Current.Select(pair => pair.Key).Union(Max.Select(pair => pair.Key)).ToList())
            {
                Notify(type);
            }
        }

        private void Notify(ResourceType type)
        {
            if (OnResourceChanged != null)
            {
                OnResourceChanged(type);
            }
        }
    }
}

/*
 * Auto clicker target on a room's object. It offers a collection when the room's producer is ready
 * and the player's storage for that resource is not at its maximum. Awake caches the room and the
 * player's resource collection, and a click asks the room manager to collect.
 */
using Sh.Tutorial;
using UnityEngine;
using Sh.Rooms;
using static Sh.Settings.AutoClicker.Types;

namespace Sh.Location.AutoClicker
{
    public class RoomResourceCollectAvailableTarget : MonoBehaviour, IAutoClickerTarget
    {
        private LocationResourcesCollection _resourcesCollection;

        private RoomBase _room;

        private RoomResourceProducer _producer;

        private void Awake()
        {
            _resourcesCollection = Game.Instance.Location.OurResources;
            _room = gameObject.GetComponent<RoomBase>();
        }

        /// <summary>
        /// The producer is fetched from the room and cached once found. A null producer is fetched
        /// again on the next call.
        /// </summary>
        private RoomResourceProducer GetProducer()
        {
            if (_producer != null)
            {
                return _producer;
            }

            if (_room != null)
            {
                _producer = _room.GetResourceProducer();
                return _producer;
            }

            return null;
        }

        public TargetType GetTargetType()
        {
            return TargetType.ROOM_RESOURCES_COLLECT_AVAILABLE_TARGET;
        }

        public Vector3 GetTargetPosition()
        {
            // Aims at the room's horizontal middle, slightly above its position, with z fixed at
            // 1. For example, a room at x 10 that is 6 m wide gives x 13 and y raised by 0.2.
            return new Vector3(
                transform.position.x + _room.GetWidthInMeters() / 2,
                transform.position.y + 0.2f,
                1
            );
        }

        public bool CanClick()
        {
            if (_room == null || _room.IsUnderConstruction() || ScheduledTutorialEntity.IsSchedulingNow())
            {
                return false;
            }

            RoomResourceProducer producer = GetProducer();
            return producer != null &&
                   producer.IsReadyToCollect() &&
                   _resourcesCollection != null &&
                   !_resourcesCollection.HasMaxPosibleResources(producer.GetProducibleResource());
        }

        public bool Click()
        {
            return Game.Instance != null && Game.Instance.Location.Rooms.TryCollectResources(_room, false);
        }
    }
}

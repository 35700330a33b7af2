/*
 * Keeps a storage or throne room's resource capacity, item limit and last reported values, and
 * shows a fullness level by switching child objects named with "Fullness" and a number. Capacity
 * and item limit are read from the room prototype on init, when construction completes and on
 * instant upgrade. Fullness is recomputed when a value changes, when room graphics finish loading,
 * and after those capacity reloads. The ratio comes from the location owner's current and maximum
 * resources, taking the highest ratio among resource types this room has capacity for and has a
 * value for. Load and Save store nothing.
 */
using System.Collections.Generic;
using Sh;
using Sh.Rooms;
using Sh.Rooms.HelpingComponents;
using Sh.Rooms.StateListeners;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.LocationObjectsElements;
using UnityEngine;

namespace Sh.Rooms
{
    public class TreasureStorage : MonoBehaviour, IRoomStateHolder, IConstructionListener
    {
        private ResourcesCollection _capacity;
        private ResourcesCollection _currentValues;
        private int _maxItemsCount;
        /// <summary>
        /// Minus one means no level is applied yet, so the next UpdateFullness always toggles
        /// children.
        /// </summary>
        private int _currentFullnessNumber = -1;

        public void Load(RoomEntry roomEntry)
        {
        }

        public void Save(RoomEntry builder)
        {
        }

        public void InitWithRoomProto(Room roomProto)
        {
            InitStorageCapacity(roomProto);
        }

        private void Start()
        {
            RoomGraphicLoader roomLoader = GetComponent<RoomGraphicLoader>();
            if (roomLoader != null)
            {
                roomLoader.loadedEvent += OnGraphicsLoaded;
            }
        }

        private void OnDestroy()
        {
            RoomGraphicLoader roomLoader = GetComponent<RoomGraphicLoader>();
            if (roomLoader != null)
            {
                roomLoader.loadedEvent -= OnGraphicsLoaded;
            }
        }

        private void OnGraphicsLoaded(RoomGraphicLoader sender)
        {
            // Clears the cached level so freshly loaded graphics get their fullness children set
            // even when the level is unchanged.
            _currentFullnessNumber = -1;
            UpdateFullness();
        }

        /// <summary>
        /// Room types other than storage and throne log an error and keep the previous capacity and
        /// item limit.
        /// </summary>
        private void InitStorageCapacity(Room roomProto)
        {
            switch (roomProto.Type)
            {
                case Room.Types.Type.STORAGE:
                    StorageArticle storageArticle = roomProto.GetExtension(StorageArticle.Ext);
                    _capacity = ResourcesCollection.CreateFromData(storageArticle.Storage);
                    _maxItemsCount = storageArticle.StuffCapacity;
                    break;
                case Room.Types.Type.THRONE:
                    ThroneRoomArticle throneRoomArticle = roomProto.GetExtension(ThroneRoomArticle.Ext);
                    _capacity = ResourcesCollection.CreateFromData(throneRoomArticle.Capacity);
                    // Throne rooms hold resources but no items.
                    _maxItemsCount = 0;
                    break;
                default:
                    Sh.Utils.Log.Logger.Error("unsupported room type!");
                    break;
            }
        }

        public int GetCurrentValueByType(ResourceType type)
        {
            return _currentValues != null && _currentValues.Contains(type) ? _currentValues[type] : 0;
        }

        public int GetCapacityByType(ResourceType type)
        {
            return _capacity.Contains(type) ? _capacity[type] : 0;
        }

        public ResourcesCollection GetCapacity()
        {
            return _capacity;
        }

        public void SetCurrentValue(ResourceType type, int value)
        {
            if (_currentValues == null)
            {
                // Starts with an empty collection on the first value set.
                _currentValues = new ResourcesCollection(new KeyValuePair<ResourceType, int>[0]);
            }

            // Recomputes fullness only when a type is new or its value changes.
            if (!_currentValues.Contains(type) || _currentValues[type] != value)
            {
                _currentValues[type] = value;
                UpdateFullness();
            }
        }

        /// <summary>
        /// Searching stops at children whose names start with "Fullness"; their own children are
        /// not visited. A matching child stays active only if its name contains that prefix
        /// followed by the level.
        /// </summary>
        private static void UpdateActivityRecursively(Transform transform, int fullnessNumber)
        {
            foreach (Transform child in transform)
            {
                if (child.name.StartsWith("Fullness"))
                {
                    child.gameObject.SetActive(child.name.Contains("Fullness" + fullnessNumber));
                }
                else
                {
                    UpdateActivityRecursively(child, fullnessNumber);
                }
            }
        }

        private void UpdateFullness()
        {
            if (Game.Instance.Location == null)
                return;

            float fullness = 0;
            foreach (KeyValuePair<ResourceType, int> entry in _capacity)
            {
                if (entry.Value > 0 && _currentValues != null && _currentValues.Contains(entry.Key))
                {
                    // Uses the owner's totals, not this room's value. Example: current 300 of max
                    // 1000 gives 0.3, and the highest ratio across types wins.
                    fullness = Mathf.Max(fullness, (float) Game.Instance.Location.LocationOwnerResources.Current[entry.Key] /
                                                 Game.Instance.Location.LocationOwnerResources.Max[entry.Key]);
                }
            }

            // Thresholds: below 0.05 is 0, below 0.25 is 1, below 0.5 is 2, below 0.75 is 3,
            // otherwise 4. Example: 0.3 gives level 2.
            int fullnessNumber = fullness < 0.05 ? 0
                : fullness < 0.25 ? 1
                : fullness < 0.50 ? 2
                : fullness < 0.75 ? 3
                : 4;

            // Children are only toggled when the level changes.
            if (_currentFullnessNumber == fullnessNumber)
                return;

            _currentFullnessNumber = fullnessNumber;
            UpdateActivityRecursively(transform, fullnessNumber);
        }

        public int GetMaxItemsCount()
        {
            return _maxItemsCount;
        }

        public void OnConstructionStarted()
        {
        }

        public void OnConstructionComplete()
        {
            // Reloads capacity from the room's current prototype, which may be a new grade, before
            // recomputing fullness.
            InitStorageCapacity(GetComponent<RoomBase>().Room);
            UpdateFullness();
        }

        public void OnInstantUpgrade()
        {
            InitStorageCapacity(GetComponent<RoomBase>().Room);
            UpdateFullness();
        }

        public void CancelGrade()
        {
        }
    }
}

/*
 * Keeps the door props of one room in line with its neighbours in the location graph. A doorway
 * light is placed on each side that has a neighbouring room, and a door stub on each side that has
 * none. Every prop is parented to the room, uses a shared material and is registered with the
 * location's RoomPartsBatcher. A prop is re-registered when the room moves or its width changes.
 * Once the room's graphics finish loading, its own light meshes are renamed, given the shared
 * light material and batched as well. Start records the position, UpdateFurniture runs on each
 * stack change, and Cleanup removes and destroys the props.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Sh.Rooms
{
    public class RoomFurniture
    {
        private readonly RoomBase _room;
        
        private GameObject _leftDoorStub;
        private GameObject _rightDoorStub;
        private GameObject _leftLight;
        private GameObject _rightLight;
        
        /// <summary>
        /// True while a loadedEvent subscription is pending; UpdateInnerLights clears it once the
        /// inner lights are handled.
        /// </summary>
        private bool _updated;

        /// <summary>
        /// Room position at the last batch refresh; a difference triggers UpdateBatch.
        /// </summary>
        private Vector3 _lastUpdatePosition;

        /// <summary>
        /// Prefab caches shared by all rooms, loaded from Resources on first use.
        /// </summary>
        private static GameObject _lightPrefab;
        private static GameObject _doorStub;
        private readonly RoomPartsBatcher _batcher;

        /// <summary>
        /// Light meshes found in the loaded room graphics, kept so they can be re-batched after a
        /// move and removed on cleanup.
        /// </summary>
        private readonly List<GameObject> _innerLights = new List<GameObject>();
        
        public RoomFurniture(RoomBase room)
        {
            _room = room;
            // Requires Game.Instance.Location to exist when the owning RoomBase is constructed.
            _batcher = Game.Instance.Location.Batcher;
        }

        public void Start()
        {
            _lastUpdatePosition = _room.transform.position;
        }

        private static GameObject InstantiateLight()
        {
            if (_lightPrefab == null)
            {
                _lightPrefab = Resources.Load<GameObject>("Prefabs/Props/Light/Light");
            }

            return Object.Instantiate(_lightPrefab);
        }
        
        private static GameObject InstantiateDoorStub()
        {
            if (_doorStub == null)
            {
                _doorStub = Resources.Load<GameObject>("Prefabs/Props/DoorInside2/DoorInside2");
            }

            return Object.Instantiate(_doorStub);
        }
        
        public void UpdateFurniture()
        {
            bool leftDoorVisible = Game.Instance.Location.Rooms.LocationGraph.HasRoomLeftOf(_room);
            bool rightDoorVisible = Game.Instance.Location.Rooms.LocationGraph.HasRoomRightOf(_room);
            
            UpdateDoorwayLight(leftDoorVisible, rightDoorVisible);
            // The flags are negated, so stubs go where there is no neighbour. A room with only a
            // left neighbour gets a left light and a right stub.
            UpdateDoorStubs(!leftDoorVisible, !rightDoorVisible);

            // When the room has moved, every prop is re-added so the batched geometry follows it.
            if (_lastUpdatePosition != _room.transform.position)
            {
                UpdateBatch();
                _lastUpdatePosition = _room.transform.position;
            }
            
            // Subscribes once per pending load; because UpdateInnerLights unsubscribes and clears
            // the flag, the next UpdateFurniture subscribes again.
            if (!_updated)
            {
                _room.GetComponent<RoomGraphicLoader>().loadedEvent += UpdateInnerLights;
            }
            _updated = true;
        }

        private void UpdateDoorwayLight(bool leftDoorVisible, bool rightDoorVisible)
        {
            var width = (float) _room.GetWidthInMeters();

            if (_leftLight == null && leftDoorVisible)
            {
                _leftLight = InstantiateLight();
                _leftLight.name = _room.name + "_" + _room.Id + "_LeftDoorlight";
                // The left light sits at the room origin, 0.01 above the floor.
                _leftLight.transform.localPosition = new Vector3(0, 0.01f, 0);
                _leftLight.transform.localScale = new Vector3(1f, 1f, 1f);
                // worldPositionStays is false, so the position and scale set above are kept as
                // local values under the room.
                _leftLight.transform.SetParent(_room.transform, false);
                _leftLight.GetComponent<MeshRenderer>().sharedMaterial = RoomPartsBatcher.SharedLightMaterial;
                // A width below 3 meters means a single 2-meter cell, for example CellSize 1 and
                // StackSize 1. The light is then narrowed to 0.6 in x.
                if (width < 3)
                {
                    _leftLight.transform.localScale = new Vector3(0.6f, 1f, 1f);
                }

                // When the shared material has no texture yet, WaitForLightTexture is attached to
                // this light.
                if (RoomPartsBatcher.SharedLightMaterial.mainTexture == null)
                {
                    _leftLight.AddComponent<RoomPartsBatcher.WaitForLightTexture>();
                }
                
                _batcher.Add(_leftLight);
            }
            else if (_leftLight != null && !leftDoorVisible)
            {
                _batcher.Remove(_leftLight);
                
                Object.Destroy(_leftLight);
                _leftLight = null;
            }

            if (_rightLight == null && rightDoorVisible)
            {
                _rightLight = InstantiateLight();
                _rightLight.name = _room.name + "_" + _room.Id + "_RightDoorlight";
                // A negative x scale mirrors the right light; it is placed at x equal to the room
                // width after parenting.
                _rightLight.transform.localScale = new Vector3(1f * -1f, 1f, 1f);
                _rightLight.transform.SetParent(_room.transform, false);
                
                _rightLight.transform.localPosition = new Vector3(width, 0.01f, 0);
                _rightLight.GetComponent<MeshRenderer>().sharedMaterial = RoomPartsBatcher.SharedLightMaterial;

                if (width < 3)
                {
                    // The same narrowing as on the left, with the sign kept so the light stays
                    // mirrored.
                    _rightLight.transform.localScale = new Vector3(-0.6f, 1f, 1f);
                }

                if (RoomPartsBatcher.SharedLightMaterial.mainTexture == null)
                {
                    _rightLight.AddComponent<RoomPartsBatcher.WaitForLightTexture>();
                }
                
                _batcher.Add(_rightLight);
            }
            else if (_rightLight != null)
            {
                if (!rightDoorVisible)
                {
                    _batcher.Remove(_rightLight);
                
                    Object.Destroy(_rightLight);
                    _rightLight = null;
                }
                else if (_rightLight.transform.localPosition.x != width)
                {
                    _rightLight.transform.localPosition = new Vector3(width, 0.01f, 0);
                    _batcher.Add(_rightLight);
                }
            }
        }

        /// <summary>
        /// Callers pass "no neighbour on this side", so true here means a stub should be shown.
        /// </summary>
        private void UpdateDoorStubs(bool leftDoorVisible, bool rightDoorVisible)
        {
            if (_leftDoorStub == null && leftDoorVisible)
            {
                _leftDoorStub = InstantiateDoorStub();
                _leftDoorStub.name = _room.name + "_" + _room.Id + "_DoorStubLeft";
              
                // The left stub keeps the prefab's own local position; only the right stub is
                // moved to the room width.
                _leftDoorStub.transform.SetParent(_room.transform, false);
                _leftDoorStub.GetComponent<MeshRenderer>().sharedMaterial = RoomPartsBatcher.SharedDoorMaterial;
                _batcher.Add(_leftDoorStub);
            }
            else if (_leftDoorStub != null && !leftDoorVisible)
            {
                _batcher.Remove(_leftDoorStub);
                   
                Object.Destroy(_leftDoorStub);
                _leftDoorStub = null;
            }

            if (_rightDoorStub == null && rightDoorVisible)
            {
                _rightDoorStub = InstantiateDoorStub();
                _rightDoorStub.name = _room.name + "_" + _room.Id + "_DoorStubRight";
                
                _rightDoorStub.transform.SetParent(_room.transform, false);
                _rightDoorStub.transform.localPosition = new Vector3((float) _room.GetWidthInMeters(), 0, 0);
                _rightDoorStub.GetComponent<MeshRenderer>().sharedMaterial = RoomPartsBatcher.SharedDoorMaterial;
                
                _batcher.Add(_rightDoorStub);
            }
            else if (_rightDoorStub != null)
            {
                if (!rightDoorVisible)
                {
                    _batcher.Remove(_rightDoorStub);
                    
                    Object.Destroy(_rightDoorStub);
                    _rightDoorStub = null;
                }
                else if (_rightDoorStub.transform.localPosition.x != _room.GetWidthInMeters())
                {
                    _rightDoorStub.transform.localPosition = new Vector3((float) _room.GetWidthInMeters(), 0, 0);
                    _batcher.Add(_rightDoorStub);
                }
            }
        }

        /// <summary>
        /// Picks child meshes whose lower-cased name contains "light" but neither "selected" nor
        /// "doorlight", which excludes the doorway lights named above. "Lamp_Light" qualifies,
        /// while "LightSelected" does not. Inactive children are searched too.
        /// </summary>
        private void UpdateInnerLights(RoomGraphicLoader loader)
        {
            _room.GetComponent<RoomGraphicLoader>().loadedEvent -= UpdateInnerLights;
            var meshes = _room.GetComponentsInChildren<MeshRenderer>(true);

            foreach (var mesh in meshes)
            {
                var lowerName = mesh.name.ToLower();

                if (lowerName.Contains("light") && 
                    !lowerName.Contains("selected") && 
                    !lowerName.Contains("doorlight"))
                {
                    // The room name and Id are prefixed, matching the naming used for the doorway
                    // props.
                    mesh.name = _room.name + "_" + _room.Id + "_" + mesh.name;
                    mesh.sharedMaterial = RoomPartsBatcher.SharedLightMaterial;
                    
                    _innerLights.Add(mesh.gameObject);
                    _batcher.Add(mesh.gameObject, true);
                }
            }
            _updated = false;
        }

        private void UpdateBatch()
        {
            if (_leftDoorStub != null)
            {
                _batcher.Add(_leftDoorStub);
            }

            if (_rightDoorStub != null)
            {
                _batcher.Add(_rightDoorStub);
            }
            
            if (_leftLight != null)
            {
                _batcher.Add(_leftLight);
            }

            if (_rightLight != null)
            {
                _batcher.Add(_rightLight);
            }
            
            foreach (var light in _innerLights)
            {
                if (light != null)
                {
                    _batcher.Add(light, true);
                }
            }
        }
        
        
        /// <summary>
        /// The door stubs and doorway lights are unregistered and destroyed. Inner lights are only
        /// removed from the batcher; their objects are left in place.
        /// </summary>
        public void Cleanup()
        {
            if (_leftDoorStub != null)
            {
                _batcher.Remove(_leftDoorStub);
                Object.Destroy(_leftDoorStub);
            }
            
            if (_rightDoorStub != null)
            {
                _batcher.Remove(_rightDoorStub);
                Object.Destroy(_rightDoorStub);
            }

            if (_leftLight != null)
            {
                _batcher.Remove(_leftLight);
                Object.Destroy(_leftLight);
            }

            if (_rightLight != null)
            {
                _batcher.Remove(_rightLight);
                Object.Destroy(_rightLight);
            }

            foreach (var light in _innerLights)
            {
                if (light != null)
                {
                    _batcher.Remove(light);
                }
            }
        }
    }
}

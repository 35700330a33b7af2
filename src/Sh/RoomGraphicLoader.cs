/*
 * Shows a placeholder sized to the room's cell width while a room's graphic prefab is fetched
 * through RoomGraphicsHolder, and replaces it with the real graphic once every textured material
 * is ready. Init stores the prefab name and width, Start triggers the first load, and ReloadRoom
 * can restart it later with other values. ReloadRoom stops any running LoadRoom coroutine and
 * destroys the previous graphic before it creates a new placeholder and coroutine, so one load at
 * most runs per component. LoadRoom raises loadedEvent when it ends, whether or not it created a
 * graphic.
 */
using Sh.Rooms;
using static Sh.Settings.Room;
using Sh.Utils.Log;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Sh
{
    public class RoomGraphicLoader : MonoBehaviour
    {
        public delegate void GraphicsLoaded(RoomGraphicLoader sender);

        public event GraphicsLoaded loadedEvent;

        private string _prefabName;
        private int _cellsWidth;
        private GameObject _roomGraphic;
        private GameObject _roomDummy;
        private IEnumerator _coroutine;

        public void Init(string prefabName, int cellsWidth)
        {
            _prefabName = prefabName;
            _cellsWidth = cellsWidth;
        }

        private void Start()
        {
            // Lowering the stored width by one makes it differ from the value passed next, so the
            // equality check in ReloadRoom cannot skip the first load. With Init("a", 3) the field
            // becomes 2, ReloadRoom("a", 3) goes ahead, and it stores 3 again.
            _cellsWidth--;
            ReloadRoom(_prefabName, _cellsWidth + 1);
        }

        public void ReloadRoom(string prefabName, int cellsWidth)
        {
            // The same name and width mean the current graphic or load already matches, so nothing
            // is rebuilt.
            if (_prefabName == prefabName && _cellsWidth == cellsWidth)
            {
                return;
            }

            if (_coroutine != null)
            {
                StopCoroutine(_coroutine);
                _coroutine = null;
            }
            if (_roomGraphic != null)
            {
                Destroy(_roomGraphic);
                _roomGraphic = null;
            }

            _cellsWidth = cellsWidth;
            _prefabName = prefabName;

            CreateDummy();
            _coroutine = LoadRoom();
            StartCoroutine(_coroutine);
        }

        private IEnumerator LoadRoom()
        {
            RoomGraphicsHolder.Instance.RequestRoomGraphic(_prefabName);
            // Polls once per frame until the holder reports the requested graphic is available, or
            // that its download has ended without it (failed or cancelled).
            while (!RoomGraphicsHolder.Instance.HasGraphicsFor(_prefabName) && RoomGraphicsHolder.Instance.IsLoading(_prefabName))
            {
                yield return null;
            }
            // Without the graphic the placeholder stays, and the loading still ends.
            if (RoomGraphicsHolder.Instance.HasGraphicsFor(_prefabName))
            {
                _roomGraphic = RoomGraphicsHolder.Instance.CreateRoomGraphic(_prefabName, GetComponent<RoomBase>());

                // The graphic stays inactive until WaitForMaterial ends, so the placeholder is
                // removed only once the graphic is shown in its place.
                yield return WaitForMaterial(_roomGraphic);

                RemoveDummy();
            }
            if (loadedEvent != null)
            {
                loadedEvent.Invoke(this);
            }
            _coroutine = null;
        }

        private IEnumerator WaitForMaterial(GameObject roomGraphic)
        {
            roomGraphic.SetActive(false);
            Action onMaterialLoaded = null;
            bool materialLoaded = false;
            // The check walks every renderer, inactive children included. It treats the graphic as
            // ready only when each non-null shared material has a main texture, and the first
            // material without one stops the scan and keeps the graphic hidden.
            onMaterialLoaded = () =>
            {
                // If the graphic was destroyed, for example by ReloadRoom, the handler
                // unsubscribes itself and lets the wait end.
                if (roomGraphic == null)
                {
                    Utils.Log.Logger.Warning("TODO: RoomGraphicLoader.onMaterialLoaded no room");
                    Main.Instance.MaterialsManager.MaterialInitialized -= onMaterialLoaded;
                    materialLoaded = true;
                    return;
                }
                bool hasEmpty = false;
                Renderer[] renderers = roomGraphic.GetComponentsInChildren<Renderer>(true);
                foreach (Renderer renderer in renderers)
                {
                    Material[] materials = renderer.sharedMaterials;
                    foreach (Material material in materials)
                    {
                        if (material == null)
                        {
                            continue;
                        }
                        if (material.mainTexture == null)
                        {
                            hasEmpty = true;
                            break;
                        }
                    }
                    if (hasEmpty)
                    {
                        break;
                    }
                }
                if (!hasEmpty)
                {
                    roomGraphic.SetActive(true);
                    Main.Instance.MaterialsManager.MaterialInitialized -= onMaterialLoaded;
                    materialLoaded = true;
                }
            };
            // The check runs right away, on each MaterialInitialized event and again every frame,
            // so the graphic appears within a frame of its last texture arriving even if no event
            // follows.
            Main.Instance.MaterialsManager.MaterialInitialized += onMaterialLoaded;
            onMaterialLoaded.Invoke();

            while (!materialLoaded)
            {
                yield return null;
                onMaterialLoaded();
            }
        }

        private void CreateDummy()
        {
            RemoveDummy();
            // Removing the previous placeholder first keeps one per loader at most. It is parented
            // without keeping its world position and placed at the room's origin.
            _roomDummy = RoomLoadingDummies.getInstance().CreateDummy(_cellsWidth);
            _roomDummy.transform.SetParent(transform, false);
            _roomDummy.transform.localPosition = Vector3.zero;
        }

        private void RemoveDummy()
        {
            if (_roomDummy != null)
            {
                Destroy(_roomDummy);
                _roomDummy = null;
            }
        }
    }
}

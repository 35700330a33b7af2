/*
 * Builds and keeps the scene objects that show a location's defences. The constructor instantiates
 * a disposition prefab for the given placement under a parent transform, and a positioned factory
 * creates one object per defence record inside it. Each record is wrapped together with its
 * object. The wrapper listens for upgrade events and queues the record, and a coroutine then
 * rebuilds every queued record one frame later. Clicking a defence opens the arsenal dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sh.Rooms;
using static Sh.Settings.Room.Types;
using Sh.UnityUI.Defence;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.Defence
{
    public class LocationDefencesDisplay
    {
        readonly LocationDefenceObjectFactory _factory;
        readonly List<DefenceObjectAndData> _objects;
        readonly List<IDefenceSubtypeRecord> _scheduledDefencesForUpdate = new List<IDefenceSubtypeRecord>();
        readonly LocationDefenceObject.PlacementType _placement;
        readonly GameObject _dispositionGameObject;

        public LocationDefencesDisplay(Transform parent, LocationDefenceObject.PlacementType placement)
        {
            _placement = placement;
            _objects = new List<DefenceObjectAndData>();
            // The prefab path depends on the placement, so each placement can have its own
            // disposition layout.
            _dispositionGameObject = UnityEngine.Object.Instantiate(Resources.Load<GameObject>(LocationDefenceObjectsNaming.GetDispositionPrefabPath(_placement)));
            _dispositionGameObject.name = "DefencesDisposition";
            _dispositionGameObject.transform.SetParent(parent, false);
            // Parenting keeps the local transform, so the world rotation is reset afterwards so
            // the layout is not tilted by the parent.
            _dispositionGameObject.transform.rotation = Quaternion.Euler(0, 0, 0);
            _factory = new PositionedLocationDefenceObjectFactory(_dispositionGameObject.GetComponent<LocationDefenceDisposition>(),
                OnDefenceClick, _placement);

        }

        public ILocationDefenceObject AddDefense(IDefenceSubtypeRecord defence)
        {
            ILocationDefenceObject defenseObject = _factory.CreateForRecord(defence);
            // The wrapper subscribes OnDefenceChanged to the record's upgrade events, so later
            // upgrades of this record trigger a rebuild.
            _objects.Add(new DefenceObjectAndData(defence, defenseObject, OnDefenceChanged, _placement));
            return defenseObject;
        }

        private void OnDefenceClick(IDefenceSubtypeRecord defence)
        {
            if (Game.Instance != null)
            {
                // Uses the first room in the location whose type is ARSENAL.
                RoomBase arsenalRoom = Game.Instance.Location.Rooms.Find(room => room.Room.Type == Sh.Settings.Room.Types.Type.ARSENAL);
                Main.Instance.GuiManager.ShowDialog<ArsenalDialog>().Init(arsenalRoom.GetComponent<ArsenalRoom>(), defence);
            }
        }



        private void OnDefenceChanged(IDefenceSubtypeRecord defence)
        {
            // Duplicates are ignored. Only the first record added to an empty queue starts the
            // coroutine. For example, two upgrades raised in one frame give a count of 2 and start
            // only one coroutine.
            if (_scheduledDefencesForUpdate.Contains(defence))
            {
                return;
            }
            _scheduledDefencesForUpdate.Add(defence);
            if (_scheduledDefencesForUpdate.Count == 1)
            {
                Main.Instance.StartCoroutine(UpdateDefencesScheduled());
            }
        }
        IEnumerator UpdateDefencesScheduled()
        {
            // Waiting one frame batches all changes raised in the current frame into a single
            // rebuild pass.
            yield return null;
            // Unity's overloaded equality reports a destroyed GameObject as null.
            if (_dispositionGameObject == null)
            {
                Sh.Utils.Log.Logger.Warning("LocationDefencesDisplay.UpdateDefencesScheduled _dispositionGameObject is destroyed");
                yield break;
            }
            // Removing and then re-adding creates a fresh object from the record's current state.
            // The new wrapper goes to the end of _objects.
            foreach (IDefenceSubtypeRecord defence in _scheduledDefencesForUpdate)
            {
                RemoveDefense(defence);
                AddDefense(defence);
            }
            _scheduledDefencesForUpdate.Clear();
        }

        public void RemoveDefense(IDefenceSubtypeRecord defence)
        {
            // The decrement after RemoveAt keeps the index on the element that shifted into slot
            // i. Every entry holding this record is removed, compared by reference.
            for (int i = 0; i < _objects.Count; i++)
            {
                if (_objects[i].Data == defence)
                {
                    _objects[i].Destroy();
                    _objects.RemoveAt(i--);
                }
            }
        }
        public void Clear()
        {
            foreach (DefenceObjectAndData data in _objects)
            {
                data.Destroy();
            }
            _objects.Clear();
        }

        /// <summary>
        /// Passing true deactivates the disposition object, and with it every defence object under
        /// it.
        /// </summary>
        public void SetTemporaryHidden(bool value)
        {
            if (_dispositionGameObject != null)
                _dispositionGameObject.SetActive(!value);

        }

        /// <summary>
        /// Pairs a record with its scene object and owns the event subscriptions and the selectable
        /// registration, which Destroy releases.
        /// </summary>
        class DefenceObjectAndData
        {
            readonly LocationDefenceObject.PlacementType _placement;
            public IDefenceSubtypeRecord Data { get; private set; }
            ILocationDefenceObject _object;
            Action<IDefenceSubtypeRecord> _onUpgradeStateChangedAction;

            public DefenceObjectAndData(IDefenceSubtypeRecord data, ILocationDefenceObject locationObject, Action<IDefenceSubtypeRecord> onUpgradeStateChanged, LocationDefenceObject.PlacementType placement)
            {
                _placement = placement;
                Data = data;
                _object = locationObject;
                _onUpgradeStateChangedAction = onUpgradeStateChanged;
                Data.OnUpgrade += OnUpgrade;
                // The same handler also listens to the record type's upgrade-start event, so both
                // events queue a rebuild.
                Data.Type.UpgradeState.OnUpgradeStart += OnUpgrade;
                // Only our own location's placement registers as selectable; Destroy undoes this
                // under the same condition.
                if (placement == LocationDefenceObject.PlacementType.MyLocation)
                {
                    Game.Instance.Location.Selectables.Add(_object);
                }
            }
            void OnUpgrade()
            {
                _onUpgradeStateChangedAction(Data);
            }

            public void Destroy()
            {
                if (_placement == LocationDefenceObject.PlacementType.MyLocation)
                {
                    Game.Instance.Location.Selectables.Remove(_object);
                }
                // Unsubscribes and nulls the fields after destroying the object, so a destroyed
                // wrapper no longer forwards upgrade events.
                _object.Destroy();
                Data.OnUpgrade -= OnUpgrade;
                Data.Type.UpgradeState.OnUpgradeStart -= OnUpgrade;
                _onUpgradeStateChangedAction = null;
                _object = null;
                Data = null;
            }

        }

    }
}

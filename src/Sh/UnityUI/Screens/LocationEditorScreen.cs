/*
 * Connects the location editor's buttons to the current editor state and keeps a scrolling list of
 * rooms taken out of the location. The fixed buttons are wired once in Awake. The remove, unstack
 * and cancel-placement buttons are shown with one callback through EnableButton and hidden through
 * DisableButton. UpdateExtractedRooms groups rooms by prototype and construction flag, keeps one
 * view per group with its count, and a click on a view starts placing that room.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.LocationState;
using Sh.Rooms;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Screens {
    
    public class LocationEditorScreen : BaseScreen {
        [SerializeField]
        private Button _buttonClose;
        [SerializeField]
        private Button _buttonApply;
        [SerializeField]
        private Button _buttonRestoreRooms;
        [SerializeField]
        private Button _buttonRemoveAllRooms;
        [SerializeField]
        private Button _buttonTurnOnRemoveMode;
        [SerializeField]
        private Button _buttonTurnOffRemoveMode;

        [SerializeField]
        private Button _buttonRemoveRoom;
        [SerializeField]
        private Button _buttonUnstackRoom;
        [SerializeField]
        private Button _buttonCancelPlaceRoom;
        
        [SerializeField]
        private ScrollRect _extractedRoomsScroll;
        
        [SerializeField]
        private GameObject _extractedRoomViewPrefab;

        /// <summary>
        /// Keyed by room prototype plus the under-construction flag, so a finished copy and an
        /// unfinished copy of the same room get separate views.
        /// </summary>
        private readonly IDictionary<KeyValuePair<Settings.Room, bool>, EditorRoomView> _extractedRoomsViews = 
            new Dictionary<KeyValuePair<Settings.Room, bool>, EditorRoomView>();
        
        private void Awake() {
            _buttonRemoveRoom.gameObject.SetActive(false);
            _buttonUnstackRoom.gameObject.SetActive(false);
            _buttonCancelPlaceRoom.gameObject.SetActive(false);
            SetRemoveModeEnabled(false);

            // If the location is not in an editor state, the fixed buttons get no listeners at
            // all.
            if (!(Game.Instance.Location.GetState() is EditorStateBase state)) {
                return;
            }

            _buttonClose.onClick.AddListener(() => state.OnButtonCloseClicked());
            _buttonRemoveAllRooms.onClick.AddListener(() => state.OnButtonRemoveAllRoomsClicked());
            _buttonTurnOffRemoveMode.onClick.AddListener(() => state.OnButtonTurnOffRemoveModeClicked());
            _buttonTurnOnRemoveMode.onClick.AddListener(() => state.OnButtonTurnOnRemoveModeClicked());
            _buttonApply.onClick.AddListener(() => state.OnButtonApplyClicked());
            _buttonRestoreRooms.onClick.AddListener(() => state.OnButtonRestoreRoomsClicked());
        }

        public void SetRemoveModeEnabled(bool enabled) {
            _buttonTurnOffRemoveMode.gameObject.SetActive(enabled);
            _buttonTurnOnRemoveMode.gameObject.SetActive(!enabled);
        }

        public override void HandleBack() {
            // Back acts like the close button by invoking whatever listeners it has.
            _buttonClose.onClick.Invoke();
        }

        public override bool ShouldBeCached() {
            return false;
        }

        public void EnableButton(LocationEditorButtonType buttonType, Action callback) {
            var button = GetButtonByType(buttonType);
            // Clearing first keeps only the latest callback, so enabling the same button twice
            // never runs two callbacks.
            button.onClick.RemoveAllListeners();
            button.onClick.AddListener(() => callback());
            button.gameObject.SetActive(true);
        }

        public void DisableButton(LocationEditorButtonType buttonType) {
            var button = GetButtonByType(buttonType);
            button.gameObject.SetActive(false);
            button.onClick.RemoveAllListeners();
        }
        
        private Button GetButtonByType(LocationEditorButtonType type) {
            switch (type) {
                case LocationEditorButtonType.RemoveRoom:
                    return _buttonRemoveRoom;
                case LocationEditorButtonType.UnstackRoom:
                    return _buttonUnstackRoom;
                case LocationEditorButtonType.CancelPlaceRoom:
                    return _buttonCancelPlaceRoom;
                default:
                    throw new Exception("Unknown button type");
            }
        }

        public void UpdateExtractedRooms(IList<RoomBase> newExtractedRooms) {
            // Every existing group starts at 0, so groups missing from the new list end at 0 and
            // lose their views. For example, with views for A and B, the list A, A, C sets A to 2,
            // creates C with 1 and destroys B.
            var different = new Dictionary<KeyValuePair<Settings.Room, bool>, int>();
            foreach (var keyValuePair in _extractedRoomsViews.Keys) {
                different.Add(keyValuePair, 0);
            }
            foreach (var room in newExtractedRooms) {
                var pair = new KeyValuePair<Settings.Room, bool>(room.Room, room.IsUnderConstruction());
                if (!_extractedRoomsViews.ContainsKey(pair)) {
                    // New views are created while counting, before the pass that removes or
                    // updates views.
                    _extractedRoomsViews.Add(pair, CreateRoomView(room));
                }
                if (different.ContainsKey(pair)) {
                    different[pair]++;
                } else {
                    different.Add(pair, 1);
                }
            }
            // Views are removed from _extractedRoomsViews while the loop walks the separate count
            // dictionary, so the iteration stays valid.
            foreach (var keyValuePair in different) {
                if (keyValuePair.Value == 0) {
                    var view = _extractedRoomsViews[keyValuePair.Key];
                    Destroy(view.gameObject);
                    _extractedRoomsViews.Remove(keyValuePair.Key);
                } else {
                    // A count of 1 hides the badge; only groups of two or more show a number.
                    _extractedRoomsViews[keyValuePair.Key].SetCount(keyValuePair.Value);
                }
            }
        }

        private EditorRoomView CreateRoomView(RoomBase room) {
            var view = Instantiate(_extractedRoomViewPrefab);
            var roomView = view.GetComponent<EditorRoomView>();
            roomView.Init(room.Room, room.IsUnderConstruction());
            roomView.RoomSelected = (r, underConstruction) => { 
                Game.Instance.Location.Editor.StartPlacingRoom(r, underConstruction);
            };
            // Passing false makes the view keep its prefab layout values under the scroll content
            // instead of keeping its world position.
            view.transform.SetParent(_extractedRoomsScroll.content, false);
            return roomView;
        }
        
        public void SetExtractedRoomViewSelected(Settings.Room room, bool selected) {
            // Matches on the prototype alone, so if both flag variants have views, only the first
            // one found is changed. A miss gives a default pair whose Value is null, so nothing
            // happens.
            var foundDictPair = _extractedRoomsViews.FirstOrDefault(pair => pair.Key.Key == room);
            if (foundDictPair.Value != null) {
                foundDictPair.Value.SetSelected(selected);
            }
            
        }

        public void SetExtractedRoomsVisible(bool visible) {
            _extractedRoomsScroll.gameObject.SetActive(visible);
        }
    }
}

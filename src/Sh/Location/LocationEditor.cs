using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Audio;
using Sh.LocationState;
using Sh.Rooms;
using Sh.ServerInteraction;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.LocationObjectsElements;
using Sh.UnityUI.Screens;
using UnityEngine;
using Object = UnityEngine.Object;
using Room = Sh.Settings.Room;

namespace Sh
{
    /// <summary>
    /// The location editor. While it is open the player rearranges fake copies of the rooms: the
    /// real rooms are parked off the location, a removed copy goes to the screen's list of
    /// extracted rooms and is placed again on a free spot, where it stacks with its neighbours;
    /// a stacked copy can be unstacked. Apply moves the real rooms to the new layout, replays the
    /// stack and unstack actions on them and sends the changes to the server; Close drops the
    /// copies and puts the real rooms back where they were, keeping the copies' layout, which the
    /// editor saves as it changes and opens with again. Constructions that complete meanwhile are
    /// finished once the editor is gone.
    /// </summary>
    public class LocationEditor
    {
        private readonly IMutableScreenManager _screenManager;
        private readonly List<RoomBase> _extractedRooms = new List<RoomBase>();
        private readonly Dictionary<RoomBase, Vector3> _originalPositions = new Dictionary<RoomBase, Vector3>();
        private readonly List<Action> _delayedConstructions = new List<Action>();
        private EditorStateHolder _stateHolder;
        private bool _layoutChanged;

        public event Action OnClose;

        public bool IsActive { get; private set; }

        public LocationEditorScreen Screen { get; private set; }

        public LocationEditor(IMutableScreenManager screenManager)
        {
            _screenManager = screenManager;
        }

        private static RoomsManager Rooms
        {
            get { return Game.Instance.Location.Rooms; }
        }

        public void Open()
        {
            if (IsActive)
            {
                return;
            }

            IsActive = true;
            _stateHolder = new EditorStateHolder(Rooms);
            _stateHolder.LoadSavedState();
            Game.Instance.Location.SetEditorState(true);

            _originalPositions.Clear();
            foreach (var room in Rooms.ToList())
            {
                _originalPositions[room] = room.transform.position;
            }
            CreateFakes();

            // The screen wires its buttons to the state that is current when it wakes.
            Game.Instance.Location.SetState(new EditorStateDefault());
            Screen = _screenManager.ShowScreen<LocationEditorScreen>();
            RefreshExtractedRooms();
        }

        /// <summary>
        /// Leaves the editor without changes to the rooms; the copies' layout stays saved.
        /// </summary>
        public void Close()
        {
            if (!IsActive)
            {
                return;
            }

            // A change of this frame is saved before the copies go.
            Update();
            DropFakes();
            foreach (var pair in _originalPositions)
            {
                if (pair.Key != null)
                {
                    Rooms.InsertRoom(pair.Key, pair.Value);
                }
            }

            Finish();
        }

        /// <summary>
        /// Takes over the new layout; every extracted room must be placed first.
        /// </summary>
        public void Apply()
        {
            if (!IsActive || _extractedRooms.Count > 0)
            {
                return;
            }

            Game.Instance.Location.SetState(new EditorStateDefault());
            var actions = _stateHolder.GetServerValuableActions();
            _stateHolder.ApplyState();

            var rooms = Rooms.ToList();
            var entries = rooms.Select(room => room.ToProtobuf()).ToList();
            var workers = rooms
                .Where(room => room.GetWorkers() != null)
                .Select(room => new ApplyEditorChangesRequest.Types.RoomToWorkers(room.Id, room.GetWorkers().Select(unit => unit.Id).ToList()))
                .ToList();
            ServerConnector.Instance.Send(new ExtendedGameRequest<ApplyEditorChangesRequest>(
                BaseRequest.Types.Type.APPLY_EDITOR_CHANGES,
                ApplyEditorChangesRequest.Cmd,
                new ApplyEditorChangesRequest(entries, workers, actions)));

            _stateHolder.RemoveSavedState();
            Finish();
        }

        public void RemoveAllRooms()
        {
            CancelPlacing();
            foreach (var room in Rooms.GetFakeRooms().Where(room => !_extractedRooms.Contains(room)).ToList())
            {
                ExtractRoom(room, true, false);
            }

            RefreshExtractedRooms();
            Game.Instance.Location.SetState(new EditorStateDefault());
        }

        /// <summary>
        /// Back to the layout the editor was opened with.
        /// </summary>
        public void RestoreRooms()
        {
            CancelPlacing();
            DropFakes();
            _stateHolder.RemoveSavedState();
            CreateFakes();
            RefreshExtractedRooms();
            Game.Instance.Location.SetState(new EditorStateDefault());
        }

        /// <summary>
        /// Takes the room (a copy) off the location into the list of extracted rooms.
        /// </summary>
        public void ExtractRoom(RoomBase room, bool silent, bool refreshScreen)
        {
            if (_extractedRooms.Contains(room))
            {
                return;
            }

            Rooms.ExtractRoom(room);
            _extractedRooms.Add(room);
            _layoutChanged = true;
            if (!silent)
            {
                Main.Instance.Audio.PlaySound(SoundIds.Click, 1f);
            }

            if (refreshScreen)
            {
                RefreshExtractedRooms();
            }
        }

        /// <summary>
        /// Splits a stacked copy into rooms of size 1 side by side; the first keeps its id.
        /// </summary>
        public void UnstackRoom(RoomBase room)
        {
            if (!DataHelper.HasRoomProtoForUnstack(room.Room))
            {
                return;
            }

            var source = new EditorState.Room(room);
            var proto = DataHelper.GetRoom(room.Room.Id, room.Room.Grade, 1);
            var position = room.transform.position;
            var count = room.Room.StackSize;
            var sourceId = room.Id;
            Rooms.RemoveFake(room);

            var results = new List<EditorState.Room>();
            for (int i = 0; i < count; i++)
            {
                var part = Rooms.CreateFakeRoom(proto, position, i == 0 ? sourceId : 0);
                results.Add(new EditorState.Room(part));
                position += new Vector3(part.GetWidthInMeters(), 0, 0);
            }

            _stateHolder.AddUnstackAction(source, results);
            _layoutChanged = true;
        }

        /// <summary>
        /// Offers the free spots for an extracted room; a click on one places it there.
        /// </summary>
        public void StartPlacingRoom(Room room, bool underConstruction)
        {
            var extracted = _extractedRooms.FirstOrDefault(item => item.Room == room && item.IsUnderConstruction() == underConstruction)
                            ?? _extractedRooms.FirstOrDefault(item => item.Room == room);
            if (extracted == null)
            {
                return;
            }

            Game.Instance.Location.SetState(new EditorStatePlaceRoom(this, extracted));
        }

        public void OnConstructionComplete(RoomBase room, RoomEntry.Types.BuildType buildType, bool instant)
        {
            _delayedConstructions.Add(() => Rooms.CompleteConstruction(room, buildType, instant));
        }

        /// <summary>
        /// Saves the copies' layout and the stack actions once a frame after they changed; saving
        /// clears the holder's actions, so it reads them back for Apply.
        /// </summary>
        public void Update()
        {
            if (_layoutChanged)
            {
                _layoutChanged = false;
                _stateHolder.SaveState();
                _stateHolder.LoadSavedState();
            }
        }

        private void PlaceRoom(RoomBase room, Vector3 position)
        {
            Rooms.InsertRoom(room, position);
            _extractedRooms.Remove(room);
            _layoutChanged = true;
            RefreshExtractedRooms();

            var stackInfo = Rooms.GetPossibleStackInfo(room);
            if (!stackInfo.HasValue)
            {
                return;
            }

            var sources = new List<RoomBase> { stackInfo.Value.root };
            sources.AddRange(stackInfo.Value.rooms);
            var sourceStates = sources.Select(item => new EditorState.Room(item)).ToList();
            var root = Rooms.TryStack(stackInfo);
            // Stacking destroys the absorbed copies; they leave the copies' list too.
            foreach (var absorbed in stackInfo.Value.rooms)
            {
                Rooms.RemoveFake(absorbed);
            }

            _stateHolder.AddStackAction(sourceStates, new EditorState.Room(root));
        }

        private void CancelPlacing()
        {
            if (Game.Instance.Location.GetState() is EditorStatePlaceRoom)
            {
                Game.Instance.Location.SetState(new EditorStateDefault());
            }
        }

        /// <summary>
        /// The real rooms leave the location; a copy of each stands in its place, or where the
        /// saved layout has it (taken off when it was off the location), as long as the saved
        /// layout still holds every room as it is or stacked into another.
        /// </summary>
        private void CreateFakes()
        {
            _extractedRooms.Clear();
            var saved = _stateHolder.Location.ToDictionary(room => room.Id);
            var stacked = _stateHolder.GetActions().Where(action => action.Type == EditorState.ActionType.STACK)
                .SelectMany(action => action.SourceRooms).Select(room => room.Id).ToList();
            if (!_originalPositions.Keys.All(room => stacked.Contains(room.Id)
                    || saved.ContainsKey(room.Id) && saved[room.Id].Proto.ArticleId == room.Room.Id && saved[room.Id].Proto.Grade == room.Room.Grade))
            {
                _stateHolder.RemoveSavedState();
                saved.Clear();
            }

            foreach (var pair in _originalPositions)
            {
                Rooms.ExtractRoom(pair.Key);
                if (saved.Count == 0)
                {
                    Rooms.CreateFakeRoom(pair.Key, pair.Value);
                }
            }

            foreach (var room in saved.Values)
            {
                var fake = Rooms.CreateFakeRoom(DataHelper.GetRoom(room.Proto.ArticleId, room.Proto.Grade, room.Proto.Size), room.Position.Pos, room.Id);
                if (!LocationUtils.InLocationBounds(fake))
                {
                    ExtractRoom(fake, true, false);
                }
            }
        }

        private void DropFakes()
        {
            _extractedRooms.Clear();
            Rooms.ClearFakes();
        }

        private void RefreshExtractedRooms()
        {
            if (Screen == null)
            {
                return;
            }

            Screen.UpdateExtractedRooms(_extractedRooms);
            Screen.SetExtractedRoomsVisible(_extractedRooms.Count > 0);
        }

        private void Finish()
        {
            IsActive = false;
            _extractedRooms.Clear();
            _originalPositions.Clear();
            if (Screen != null)
            {
                _screenManager.RemoveScreen(Screen);
                Screen = null;
            }

            Game.Instance.Location.SetEditorState(false);
            Game.Instance.Location.SetState(MainStateDefault.Instance);

            var constructions = _delayedConstructions.ToList();
            _delayedConstructions.Clear();
            foreach (var construction in constructions)
            {
                construction();
            }

            if (OnClose != null)
            {
                OnClose();
            }
        }

        /// <summary>
        /// Shows the free spots for the room; a click inside one places the room there, the
        /// cancel button or a click elsewhere gives up.
        /// </summary>
        private class EditorStatePlaceRoom : EditorStateBase
        {
            private readonly LocationEditor _editor;
            private readonly RoomBase _room;
            private readonly List<GameObject> _selectors = new List<GameObject>();
            private List<Vector3> _positions;

            public EditorStatePlaceRoom(LocationEditor editor, RoomBase room)
            {
                _editor = editor;
                _room = room;
            }

            private Vector3 RoomSize
            {
                get { return new Vector3(_room.Room.CellSize * _room.Room.StackSize * 2, 4); }
            }

            public override void OnEnter()
            {
                _positions = Game.Instance.Location.Rooms.GetPositionsForNewRoom(_room.Room, true);
                // Positions are bottom-left corners; the selector sits at the centre, just in front.
                foreach (var position in _positions)
                {
                    var holder = Main.Instance.GuiFactory.CreateAnchoredUiObject<RoomPlaceHolderGraphicsHolder>();
                    holder.GetComponent().InitAsBuild();
                    var center = new Vector3(position.x + RoomSize.x / 2, position.y + RoomSize.y / 2, -0.01f);
                    holder.GetAnchoredUiObject().Init(Main.Instance.transform, center, RoomSize);
                    _selectors.Add(holder.GetComponent().gameObject);
                }

                _editor.Screen.SetExtractedRoomViewSelected(_room.Room, true);
                _editor.Screen.EnableButton(LocationEditorButtonType.CancelPlaceRoom,
                    () => Game.Instance.Location.SetState(new EditorStateDefault()));
            }

            public override void OnExit()
            {
                foreach (var selector in _selectors)
                {
                    Object.Destroy(selector);
                }

                _selectors.Clear();
                if (_editor.Screen != null)
                {
                    _editor.Screen.SetExtractedRoomViewSelected(_room.Room, false);
                    _editor.Screen.DisableButton(LocationEditorButtonType.CancelPlaceRoom);
                }
            }

            public override void OnLocationClick(Vector2 screenPosition)
            {
                var point = Game.Instance.ScreenToRoomCoordinate(screenPosition);
                var size = RoomSize;
                foreach (var position in _positions)
                {
                    if (point.x >= position.x && point.x < position.x + size.x && point.y >= position.y && point.y < position.y + size.y)
                    {
                        Game.Instance.Location.SetState(new EditorStateDefault());
                        _editor.PlaceRoom(_room, position);
                        return;
                    }
                }

                Game.Instance.Location.SetState(new EditorStateDefault());
            }
        }
    }
}

/*
 * Keeps a record of room stack and unstack edits, persists it together with a snapshot of room
 * positions, converts the edits into server request actions, and replays them on the live rooms.
 * `AddStackAction` and `AddUnstackAction` append ordered actions. `SaveState` writes them with the
 * current fake-room layout and then empties the in-memory list. `LoadSavedState` restores both and
 * resumes the order counter. `ApplyState` first restores room positions from the snapshot, then
 * replays every recorded action in list order, so each action sees the rooms produced by the ones
 * before it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Sh.Rooms;
using Sh.Rooms.StateListeners;
using Sh.ServerInteraction;
using Sh.Settings;
using UnityEngine;

namespace Sh
{
    public class EditorStateHolder
    {
        RoomsManager _rooms;

        public EditorStateHolder(RoomsManager rooms)
        {
            _rooms = rooms;
        }

        static string StateFilePath
        {
            // The file lives under Unity's persistent data folder, so it survives between sessions
            // and is shared by every instance of this class.
            get { return Application.persistentDataPath + "/editorState"; }
        }

        List<EditorState.EditorAction> _actions;
        /// <summary>
        /// This is the highest order handed out so far; `AddAction` pre-increments it, so the first
        /// action gets order 1.
        /// </summary>
        int _lastOrder;

        public IList<EditorState.Room> Location { get; set; }

        public void LoadSavedState()
        {
            // Both collections are reset first, so a missing file leaves an empty but usable state
            // instead of stale data.
            _actions = new List<EditorState.EditorAction>();
            Location = new List<EditorState.Room>();
            if (!File.Exists(StateFilePath))
                return;
            // The room manager is replaced only when a saved file is found; otherwise the one from
            // the constructor stays.
            _rooms = Game.Instance.Location.Rooms;
            var fs = new FileStream(StateFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
            var f = new BinaryFormatter();
            var state = (EditorState) f.Deserialize(fs);
            fs.Close();
            // A file saved without actions keeps the fresh empty list, so later adds and
            // enumerations never see null.
            _actions = state.Actions ?? _actions;
            // This resumes numbering after the stored actions: saved orders 1, 2 and 5 give
            // `_lastOrder` 5, so the next action gets 6.
            _lastOrder = _actions.Count > 0 ? _actions.Max(a => a.Order) : 0;
            Location = state.Location;
        }

        public void SaveState()
        {
            var snapshot = new EditorState
            {
                Location = CreateLocationState(),
                Actions = _actions
            };

            Stream output = new FileStream(StateFilePath, FileMode.Create, FileAccess.Write, FileShare.None);
            var serializer = new BinaryFormatter();
            serializer.Serialize(output, snapshot);
            output.Close();
            // The actions stay in the file but leave memory. `_lastOrder` is not reset, so actions
            // added after saving keep increasing orders.
            _actions.Clear();
        }

        static List<EditorState.Room> CreateLocationState()
        {
            // The snapshot holds only the rooms returned by `GetFakeRooms`, each wrapped as a
            // serializable `EditorState.Room`.
            return Game.Instance.Location.Rooms.GetFakeRooms().Select(room => new EditorState.Room(room)).ToList();
        }

        public void RemoveSavedState()
        {
            RemoveStateFile();
            _actions.Clear();
            // Unlike `SaveState`, this also restarts numbering, so the next action is order 1
            // again.
            _lastOrder = 0;
            Location = new List<EditorState.Room>();
        }

        public static void RemoveStateFile()
        {
            if (File.Exists(StateFilePath))
                File.Delete(StateFilePath);
        }

        void AddAction(EditorState.EditorAction action)
        {
            _lastOrder++;
            // The order is stamped when the action is recorded; it is the value later sent to the
            // server as `action.Order`.
            action.SetOrder(_lastOrder);
            _actions.Add(action);
        }

        public IList<ApplyEditorChangesRequest.Types.EditorAction> GetServerValuableActions()
        {
            IList<ApplyEditorChangesRequest.Types.EditorAction> actions =
                new List<ApplyEditorChangesRequest.Types.EditorAction>();
            // The output follows the list order, and each action keeps its own `Order` value. One
            // action with an unknown type throws and aborts the whole conversion.
            foreach (var state in _actions)
            {
                actions.Add(CreateServerAction(state));
            }

            return actions;
        }

        public void AddStackAction(List<EditorState.Room> sourceRooms, EditorState.Room result)
        {
            var action = new EditorState.EditorAction(sourceRooms,
                                                      new List<EditorState.Room> {result},
                                                      EditorState.ActionType.STACK);
            AddAction(action);
        }

        public void AddUnstackAction(EditorState.Room source, List<EditorState.Room> sourceRooms)
        {
            var action = new EditorState.EditorAction(new List<EditorState.Room> {source},
                                                      sourceRooms,
                                                      EditorState.ActionType.UNSTACK);
            AddAction(action);
        }

        static ApplyEditorChangesRequest.Types.EditorAction CreateStackAction(EditorState.EditorAction action)
        {
            // `ResultList[0]` is taken as the stacked room, so a stack action needs at least one
            // result.
            var stackAction = new ApplyEditorChangesRequest.Types.StackAction(CreateRoomInfo(action.ResultList[0]),
                                                                              action.SourceRooms.Select(CreateRoomInfo)
                                                                                    .ToList());

            // A server action carries its order plus exactly one payload; the unused unstack slot
            // is null.
            return new ApplyEditorChangesRequest.Types.EditorAction(action.Order, stackAction, null);
        }

        static ApplyEditorChangesRequest.Types.RoomInfo CreateRoomInfo(EditorState.Room room)
        {
            return new ApplyEditorChangesRequest.Types.RoomInfo(room.Id, room.Proto.ArticleId, room.Proto.Grade,
                                                                room.Proto.Size);
        }

        static ApplyEditorChangesRequest.Types.EditorAction CreateServerAction(EditorState.EditorAction action)
        {
            switch (action.Type)
            {
                case EditorState.ActionType.STACK:
                    return CreateStackAction(action);
                case EditorState.ActionType.UNSTACK:
                    return CreateUnstackAction(action);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        static ApplyEditorChangesRequest.Types.EditorAction CreateUnstackAction(EditorState.EditorAction action)
        {
            var unstackAction = new ApplyEditorChangesRequest.Types.UnstackAction(CreateRoomInfo(action.SourceRooms[0]),
                                                                                  action.ResultList.Select(
                                                                                            CreateRoomInfo)
                                                                                           .ToList());
            // This mirrors `CreateStackAction`: the single source is the room being split, the
            // results are its pieces, and the stack slot is null.
            return new ApplyEditorChangesRequest.Types.EditorAction(action.Order, null, unstackAction);
        }

        public bool ApplyState()
        {
            // The fake-room layout is captured before `ClearFakes` runs, so the positions recorded
            // while editing are not lost.
            Location = CreateLocationState();
            _rooms.ClearFakes();
            foreach (var room in _rooms)
            {
                var saved = Location.FirstOrDefault(item => item.Id == room.Id);
                var pos = room.transform.position;
                // Positions are compared after truncating to int. For example, x 3.7 becomes 3,
                // which matches a saved X of 3, so that room is not reinserted.
                if (saved.Position.X == (int) pos.x && saved.Position.Y == (int) pos.y)
                    continue;
                _rooms.InsertRoom(room, saved.Position.Pos);
            }

            // Actions are replayed in list order, and each one uses the rooms as left by the
            // previous action.
            foreach (var a in _actions)
            {
                switch (a.Type)
                {
                    case EditorState.ActionType.STACK:
                        ApplyStack(a);
                        break;
                    case EditorState.ActionType.UNSTACK:
                        ApplyUnstack(a);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            return true;
        }

        void ApplyUnstack(EditorState.EditorAction editorAction)
        {
            var sourceUnstackRoom = editorAction.SourceRooms[0];
            var roomBase = _rooms.GetRoomById(sourceUnstackRoom.Id);
            // The source's creation time is read before the room is removed, so the piece that
            // keeps the source's id can inherit it.
            var time = roomBase.GetComponent<RoomState>().CreationTime;
            var shift = Vector3.zero;
            foreach (var state in editorAction.ResultList)
            {
                var info = DataHelper.GetRoom(state.Proto.ArticleId, state.Proto.Grade, state.Proto.Size);
                // Without a saved position, pieces are laid out to the right of the source. With
                // widths 2 and 3, the offsets are 0 and then 2.
                var position = roomBase.transform.position + shift;
                if (Location.Any(item => item.Id == state.Id))
                    position = Location.First(item => item.Id == state.Id).Position.Pos;
                var newRoom = _rooms.CreateNewRoom(info, position, state.Id);
                // Only the piece that reuses the source room's id keeps the old creation time; all
                // other pieces start at the current server time.
                newRoom.GetComponent<RoomState>().CreationTime =
                    sourceUnstackRoom.Id == newRoom.Id
                        ? time
                        : GameTime.ServerTime;
                var listeners = newRoom.GetComponents<IRoomStackListener>();
                foreach (IRoomStackListener l in listeners)
                    l.OnUnstack(roomBase, state.Id == sourceUnstackRoom.Id);
                shift += new Vector3(newRoom.GetWidthInMeters(), 0, 0);
            }

            // The source is removed only after every piece has been created, because the loop
            // still reads its position and passes it to listeners.
            _rooms.RemoveRoom(roomBase);
        }

        void ApplyStack(EditorState.EditorAction editorAction)
        {
            var resultRoom = editorAction.ResultList[0];
            var roomBase = _rooms.GetRoomById(resultRoom.Id);
            // The position is copied before stacking, so the root can be moved back to its
            // original spot after `TryStack`.
            var position = new Vector3(roomBase.transform.position.x, roomBase.transform.position.y,
                                       roomBase.transform.position.z);
            var info = DataHelper.GetRoom(resultRoom.Proto.ArticleId, resultRoom.Proto.Grade, resultRoom.Proto.Size);
            var root = _rooms.GetRoomById(resultRoom.Id);
            var sourceRooms = editorAction.SourceRooms.Select(item => _rooms.GetRoomById(item.Id))
                                          .ToList()
                                          .FindAll(item1 => item1 != null);
            // Ids that no longer resolve are dropped above. The root is removed here so it is not
            // listed among the rooms stacked into it.
            sourceRooms.Remove(root);
            var stackInfo = new RoomsManager.PossibleStackInfo {root = root, roomProto = info, rooms = sourceRooms};
            _rooms.TryStack(stackInfo);
            _rooms.MoveRoom(root, position);
        }

        public IList<EditorState.EditorAction> GetActions()
        {
            // This returns the live list, so callers who change it change the recorded actions.
            return _actions;
        }
    }
}

/*
 * Editor states for the location editor: a default state, a remove mode, and a state for one
 * selected room. Each state's OnEnter turns on its screen mode or buttons, and OnExit turns them
 * off again. Transitions go through Game.Instance.Location.SetState. Remove mode extracts each
 * clicked room while staying active. The selected-room state removes or unstacks its room and then
 * falls back to the default state.
 */
using UnityEngine;
using System.Linq;
using Sh.Audio;
using Sh.Rooms;
using Sh.UnityUI;
using Sh.UnityUI.Screens;
using Sh.ServerInteraction;

namespace Sh.LocationState
{
    public class EditorStateDefault : EditorStateBase
    {
    }
    
    class EditorStateRemoveMode : EditorStateBase
    {
        public override void OnEnter()
        {
            Game.Instance.Location.Editor.Screen.SetRemoveModeEnabled(true);
        }

        public override void OnExit()
        {
            Game.Instance.Location.Editor.Screen.SetRemoveModeEnabled(false);
        }

        /// <summary>
        /// A room whose object the touch handler blocks is ignored. The state does not change, so
        /// several rooms can be removed in a row.
        /// </summary>
        public override void OnLocationClick(Vector2 screenPosition)
        {
            RoomBase room = Game.Instance.Location.Rooms.GetInScreenPosition(screenPosition);

            if (room != null)
            {
                if (!Game.Instance.TouchHandler.IsInputAllowed(room.gameObject))
                {
                    return;
                }

                Game.Instance.Location.Editor.ExtractRoom(room, false, true);
            }
        }
    }

    public class EditorStateSelectedRoom : EditorStateBase
    {
        private RoomBase _selectedRoom;

        public EditorStateSelectedRoom(RoomBase selectedRoom)
        {
            _selectedRoom = selectedRoom;
        }

        public override void OnEnter()
        {
            Main.Instance.Audio.PlaySound(SoundIds.Click, 1f);

            _selectedRoom.GetComponent<RoomState>().Select();
            Game.Instance.Location.Editor.Screen.EnableButton(LocationEditorButtonType.RemoveRoom, RemoveRoom);

            // Unstacking is offered only when the room's original state is not under construction
            // and DataHelper has an unstack proto for it.
            if (!_selectedRoom.GetState().OriginalIsUnderConstruction && DataHelper.HasRoomProtoForUnstack(_selectedRoom.Room))
            {
                Game.Instance.Location.Editor.Screen.EnableButton(LocationEditorButtonType.UnstackRoom, UnstackRoom);
            }
        }

        public override void OnExit()
        {
            Game.Instance.Location.Editor.Screen.DisableButton(LocationEditorButtonType.RemoveRoom);
            if (_selectedRoom != null)
            {
                _selectedRoom.GetComponent<RoomState>().Deselect();
            }

            // Parsed as null || (!underConstruction && hasProto), which mirrors the OnEnter check
            // so the unstack button is disabled exactly when it was enabled; a null room always
            // disables it.
            if (_selectedRoom == null || !_selectedRoom.GetState().OriginalIsUnderConstruction && DataHelper.HasRoomProtoForUnstack(_selectedRoom.Room))
            {
                Game.Instance.Location.Editor.Screen.DisableButton(LocationEditorButtonType.UnstackRoom);
            }
        }

        /// <summary>
        /// A click that selects no room drops the selection.
        /// </summary>
        public override void OnLocationClick(Vector2 screenPosition)
        {
            if (!TryToSelectRoom(screenPosition))
            {
                Game.Instance.Location.SetState(new EditorStateDefault());
            }
        }

        /// <summary>
        /// With no selected room it only returns to the default state; otherwise it extracts the
        /// room first and then returns.
        /// </summary>
        public void RemoveRoom()
        {
            if (_selectedRoom == null)
            {
                Game.Instance.Location.SetState(new EditorStateDefault());
                return;
            }
            Game.Instance.Location.Editor.ExtractRoom(_selectedRoom, false, true);
            Game.Instance.Location.SetState(new EditorStateDefault());
        }
        
        private void UnstackRoom()
        {
            if (_selectedRoom == null)
            {
                Game.Instance.Location.SetState(new EditorStateDefault());
                return;
            }
            Game.Instance.Location.Editor.UnstackRoom(_selectedRoom);
            Game.Instance.Location.SetState(new EditorStateDefault());
        }

        /// <summary>
        /// Only completion of the selected room ends the selection; completion of other rooms
        /// leaves this state unchanged.
        /// </summary>
        public override void OnConstructionComplete(RoomBase room, RoomEntry.Types.BuildType buildType, bool stacked)
        {
            if (room == _selectedRoom)
            {
                Game.Instance.Location.SetState(new EditorStateDefault());
            }
        }
    }
}

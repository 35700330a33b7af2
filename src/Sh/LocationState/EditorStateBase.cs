/*
 * Shared base for the location editor states. The camera can always zoom and move, and a plain
 * click tries to select a room. The editor screen's buttons close, apply, clear or restore rooms,
 * or switch between the default state and remove mode by setting a new state on the location. Init
 * stores the screen manager for derived states and must be called before they use it.
 */
using System.Collections.Generic;
using Sh.Rooms;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using static Sh.ServerInteraction.RoomEntry.Types;

namespace Sh.LocationState
{
    /// <summary>
    /// Base of the location editor states: the camera moves and zooms freely, a click selects a
    /// room, and the editor screen's common buttons are handled here.
    /// </summary>
    public abstract class EditorStateBase : ILocationState
    {
        protected IMutableScreenManager ScreenManager { get; private set; }

        /// <summary>
        /// These flags are fixed for every editor state; only DragAllowed can be overridden.
        /// </summary>
        public bool DefaultCameraZoomEnabled { get { return true; } }
        public bool DefaultCameraMoveEnabled { get { return true; } }
        public bool RewardAnimationEnabled { get { return false; } }
        public virtual bool DragAllowed { get { return true; } }
        public bool SwitchToMainStateDefaultOnApplicationPause { get { return false; } }
        public TutorialGameStateId TutorialStateId { get { return TutorialGameStateId.TUTORIAL_GAME_STATE_DEFAULT; } }

        public void Init(IMutableScreenManager screenManager)
        {
            ScreenManager = screenManager;
        }

        public virtual void OnEnter() { }
        public virtual void OnExit() { }
        public virtual void OnLocationDestroy() { }
        public virtual void Update() { }
        public virtual void OnStartPress(Vector2 screenPosition, int touchId) { }
        public virtual void OnEndPress(Vector2 screenPosition, int touchId) { }

        /// <summary>
        /// Derived states can override the click; the base behaviour selects a room.
        /// </summary>
        public virtual void OnLocationClick(Vector2 screenPosition)
        {
            TryToSelectRoom(screenPosition);
        }

        public virtual void OnLocationDoubleClick(Vector2 screenPosition) { }
        public virtual void StartDrag(Vector3 position, Vector2 screenPosition, int touchId) { }
        public virtual void ContinueDrag(Vector3 position, Vector2 screenPosition, int touchId) { }
        public virtual void EndDrag(Vector3 worldPosition, Vector2 screenPosition, int touchId) { }
        public virtual void CancelDrag(Vector3 position, Vector2 screenPosition, int touchId) { }
        public virtual void OnConstructionComplete(RoomBase room, BuildType buildType, bool stacked) { }
        public virtual void OnStacked(List<RoomBase> stackedRooms, RoomBase finalRoom) { }
        public bool ContainsContextButtons() { return false; }
        public void DisableContextButtons() { }

        public bool TryForceExitOnShowWindow()
        {
            return false;
        }

        /// <summary>
        /// Selects the room under the point, if the touch handler allows it.
        /// </summary>
        protected bool TryToSelectRoom(Vector2 screenPosition)
        {
            // Returns false when no room is under the point or when the touch handler blocks input
            // on that room. In both cases the state stays unchanged.
            var room = Game.Instance.Location.Rooms.GetInScreenPosition(screenPosition);
            if (room == null || !Game.Instance.TouchHandler.IsInputAllowed(room.gameObject))
            {
                return false;
            }

            // Selecting a room replaces the current editor state with a new selected room state.
            Game.Instance.Location.SetState(new EditorStateSelectedRoom(room));
            return true;
        }

        public void OnButtonCloseClicked()
        {
            Game.Instance.Location.Editor.Close();
        }

        public void OnButtonApplyClicked()
        {
            Game.Instance.Location.Editor.Apply();
        }

        public void OnButtonRemoveAllRoomsClicked()
        {
            Game.Instance.Location.Editor.RemoveAllRooms();
        }

        public void OnButtonRestoreRoomsClicked()
        {
            Game.Instance.Location.Editor.RestoreRooms();
        }

        /// <summary>
        /// Remove mode is entered and left by replacing the state: leaving always goes to a new
        /// default editor state.
        /// </summary>
        public void OnButtonTurnOnRemoveModeClicked()
        {
            Game.Instance.Location.SetState(new EditorStateRemoveMode());
        }

        public void OnButtonTurnOffRemoveModeClicked()
        {
            Game.Instance.Location.SetState(new EditorStateDefault());
        }
    }
}

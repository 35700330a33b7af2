/*
 * Defines one interaction state of the location: flags for camera zoom, camera movement, dragging
 * and reward animation, plus lifecycle hooks, touch, click and drag callbacks, construction and
 * stacking notifications, context-button control and the tutorial state it corresponds to.
 */
using Sh.Rooms;
using static Sh.ServerInteraction.RoomEntry.Types;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;
using System.Collections.Generic;
using JetBrains.Annotations;
using UnityEngine;

namespace Sh {
    public interface ILocationState {
        bool DefaultCameraZoomEnabled { get; }
        bool DefaultCameraMoveEnabled { get; }
        bool RewardAnimationEnabled { get; }
        bool DragAllowed { get; }
        void Init(IMutableScreenManager screenManager);
        void OnEnter();
        void OnExit();
        void OnLocationDestroy();
        void Update();
        /// <summary>
        /// Press and drag callbacks carry a touchId so a state can tell simultaneous touches apart,
        /// while click callbacks take only a screen position.
        /// </summary>
        void OnStartPress(Vector2 screenPosition, int touchId);
        void OnEndPress(Vector2 screenPosition, int touchId);
        void OnLocationClick(Vector2 screenPosition);
        void OnLocationDoubleClick(Vector2 screenPosition);
        void StartDrag(Vector3 position, Vector2 screenPosition, int touchId);
        void ContinueDrag(Vector3 position, Vector2 screenPosition, int touchId);
        void EndDrag(Vector3 worldPosition, Vector2 screenPosition, int touchId);        
        void CancelDrag(Vector3 position, Vector2 screenPosition, int touchId);
        void OnConstructionComplete(RoomBase room, BuildType buildType, bool stacked);
        /// <summary>
        /// Receives all rooms that were stacked together along with the single room that resulted.
        /// </summary>
        void OnStacked(List<RoomBase> stackedRooms, RoomBase finalRoom);
        bool ContainsContextButtons();
        void DisableContextButtons();
        bool SwitchToMainStateDefaultOnApplicationPause { get; }
        /// Способ выйти из состояния в случае показа окна другим аккаунтом
        bool TryForceExitOnShowWindow();
        TutorialGameStateId TutorialStateId { get; }
    }
}

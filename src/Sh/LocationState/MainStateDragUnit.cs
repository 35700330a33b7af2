/*
 * Runs while the player drags a unit with one finger. OnEnter selects the unit, shows its info and
 * spawns a ghosted clone. Update and ContinueDrag move the clone through UpdateUnitPosition, which
 * calls UpdateRoomModifier to highlight the room under the finger and show how the unit would
 * change that room's output. EndDrag passes the drop to UnitDropper and returns to the default
 * state. OnExit destroys the clone and its icon and deselects the unit and any highlighted room.
 * _lastScreenPosition, _ghost and _lastUnderlyingRoom are shared by all these steps.
 */
using Sh.Audio;
using Sh.Checkers;
using Sh.Location;
using Sh.Quests;
using Sh.Rooms;
using Sh.Settings;
using Sh.Units;
using Sh.UI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.LocationObjectsElements;
using Spine.Unity;
using System;
using System.Linq;
using UnityEngine;

namespace Sh.LocationState {
    public sealed class MainStateDragUnit : MainStateBase {
        private GameObject _ghost;
        private readonly int _touchId;
        private Vector2 _lastScreenPosition;
        private readonly Vector2 _startScreenPosition;
        private bool _dragCameraEnabled;
        /// <summary>
        /// Vertical lift of the ghost above the finger, in world units. It grows from 0 by
        /// Time.deltaTime each frame until it passes 1, so the ghost rises over about one second.
        /// </summary>
        private float _ghostShift;
        /// <summary>
        /// Room that is highlighted now. It lets UpdateRoomModifier skip frames where the room has
        /// not changed, and it lets OnExit deselect the room.
        /// </summary>
        private RoomBase _lastUnderlyingRoom;
        private CameraNavigator _cameraNavigator;

        public Unit Unit { get; private set; }

        public MainStateDragUnit(Unit unit, int touchId, Vector2 startScreenPosition) {
            Unit = unit;
            _touchId = touchId;
            _startScreenPosition = startScreenPosition;
            _lastScreenPosition = startScreenPosition;
        }

        public override void OnEnter() {
            DefaultCameraMoveEnabled = false;
            DefaultCameraZoomEnabled = true;
            // Edge panning stays off until ContinueDrag sees the finger move past a threshold, so
            // a short press does not pan the camera.
            _dragCameraEnabled = false;

            Game.Instance.GetMainScreen().ShowUnitInfo(Unit);
            var visualController = Unit.VisualController;
            visualController.Select();

            // The ghost is a separate clone, so the real unit stays where it is until the drop.
            var ghostUnit = UnitsManager.CloneDummy(Unit, false);
            _ghost = ghostUnit.gameObject;
            ghostUnit.VisualController.RefreshSkin();
            var skeletonRenderer = _ghost.GetComponent<SkeletonRenderer>();
            skeletonRenderer.LateUpdate();
            skeletonRenderer.Ghosted = true;
            // Places the ghost at the start touch right away and runs the first room check.
            UpdateUnitPosition();

            _cameraNavigator = Game.Instance.CameraNavigator;
            // At full zoom-in the camera is moved 3 units along z over 0.3 s when the drag starts.
            if (_cameraNavigator.InMaxZoomIn())
                _cameraNavigator.DeprecatedTweenDeltaPosition(new Vector3(0, 0, -3), 0.3f);
            
            Main.Instance.Audio.PlaySound(SoundIds.UI_DropHuman_Start, 1f);

            VibroHelper.Vibrate(VibroPattern.LIGHT_SHORT);
        }

        public override void OnExit() {
            Unit.VisualController.Deselect();

            if (_ghost != null) {
                var modifierIcon = _ghost.GetComponent<RoomStatModifierIcon>();
                if (modifierIcon != null)
                    modifierIcon.Destroy();
                UnityEngine.Object.Destroy(_ghost);
            }
            Game.Instance.GetMainScreen().HideUnitInfo();
            if (_lastUnderlyingRoom != null)
                _lastUnderlyingRoom.GetComponent<RoomState>().Deselect();

            Main.Instance.Audio.PlaySound(SoundIds.UI_DropHuman_End, 1f);
        }

        public override void Update() {
            bool camShift = false;
            // While the lift is still growing, the ghost must be moved every frame, even if the
            // finger is still.
            if (_ghostShift < 1) {
                _ghostShift += Time.deltaTime;
                camShift = true;
            }
            
            // The centre half of the screen. For 1920x1080 that is x 480..1440 and y 270..810.
            // Outside it, the camera takes a 1-unit z step over 0.15 s. A new step starts only
            // when no tween is running, so steps repeat until InMaxZoomOut.
            var isVisibleArea = new Rect(Screen.width / 4, Screen.height / 4, Screen.width / 2, Screen.height / 2).Contains(_lastScreenPosition);
            if (!isVisibleArea && !_cameraNavigator.InMaxZoomOut() && !_cameraNavigator.DeprecatedHasCurrentTweenDeltaPosition())
                _cameraNavigator.DeprecatedTweenDeltaPosition(new Vector3(0, 0, -1), 0.15f);
        
            if (_dragCameraEnabled) {
                _cameraNavigator.ShiftOnUpdate(_lastScreenPosition);
                camShift = true;
            }
            // Panning or clamping changes how screen points map to the world, so the ghost is
            // placed again whenever the camera moved.
            if (_cameraNavigator.ClampCameraPosition(forceClamp: false))
                camShift = true;
            if (camShift)
                UpdateUnitPosition();
        }

        public override void ContinueDrag(Vector3 position, Vector2 screenPosition, int touchId) {
            // Moves of any other finger are ignored.
            if (touchId != _touchId)
                return;
            _lastScreenPosition = screenPosition;
            // The threshold is 1% of width plus height. On 1920x1080 that is 30 pixels from the
            // start point. Once panning is on, it stays on for the rest of the drag.
            if (!_dragCameraEnabled)
                _dragCameraEnabled = (_startScreenPosition - _lastScreenPosition).magnitude > (Screen.width + Screen.height) * 0.01f;
            UpdateUnitPosition();
        }

        private void UpdateRoomModifier() {
            // The depth is the z distance from the camera to the ghost's plane, so the point lands
            // on that plane. It uses the finger's position, not the lifted ghost.
            var worldPosition = Game.Instance.MainCamera.ScreenToWorldPoint(new Vector3(_lastScreenPosition.x, _lastScreenPosition.y, _ghost.transform.position.z - Game.Instance.MainCamera.transform.position.z));
            var underlyingRoom = Game.Instance.Location.Rooms.GetInPosition(worldPosition);
            // The icon is rebuilt only when the room under the finger changes. Staying off rooms
            // (null to null) also returns here.
            if (_lastUnderlyingRoom == underlyingRoom)
                return;

            if (_lastUnderlyingRoom != null)
                _lastUnderlyingRoom.GetComponent<RoomState>().Deselect();
            _lastUnderlyingRoom = underlyingRoom;

            var modifierIcon = _ghost.GetComponent<RoomStatModifierIcon>();
            var workers = underlyingRoom == null ? null : underlyingRoom.GetWorkers();
            // Off any room, or over a room with no workers container, the icon component is
            // cleaned up through its own Destroy and then removed.
            if (underlyingRoom == null || workers == null) {
                if (modifierIcon != null) {
                    modifierIcon.Destroy();
                    UnityEngine.Object.Destroy(modifierIcon);
                }
                return;
            }
            // Elevators get no highlight, and the icon is left as it was.
            if (underlyingRoom.Room.Type == Room.Types.Type.ELEVATOR)
                return;

            bool overSourceRoom = false;
            // Over the unit's own room the highlight uses the warning colour. overSourceRoom then
            // stops the math below from counting a swap.
            if (workers.Contains(Unit.Id)) {
                underlyingRoom.GetComponent<RoomState>().Select(ColorUtils.SelectionWarning);
                overSourceRoom = true;
            } else
                underlyingRoom.GetComponent<RoomState>().Select();

            // Training rooms show the room's stat with a delta of 0.
            if (underlyingRoom.Room.Type == Room.Types.Type.TRAINING) {
                if (modifierIcon == null) {
                    modifierIcon = _ghost.AddComponent<RoomStatModifierIcon>();
                }
                var ext = underlyingRoom.Room.GetExtension<TrainingRoomArticle>(TrainingRoomArticle.Ext);
                modifierIcon.InitFromStat(ext.Stat, 0, false);
            }
            else {
                switch (underlyingRoom.Room.Type) {
                    case Room.Types.Type.PRODUCTION: {
                            if (modifierIcon == null)
                                modifierIcon = _ghost.AddComponent<RoomStatModifierIcon>();
                            var stat = underlyingRoom.GetResourceProducer().Article.UnitStatInfluence.Stat;
                            var resource = underlyingRoom.GetResourceProducer().Article.ProducibleResource;
                            // Example: dragged unit has 7, weakest worker in a full room has 4, so
                            // delta is 3. With a coefficient of 2, the icon shows 6. The last
                            // argument marks the case where the drop would replace someone.
                            int deltaStat = getDeltaStatWithLeastAppropriateWorker(stat, workers, overSourceRoom);
                            int inventoryIncrease = Mathf.RoundToInt(Sh.UnityUI.Dialogs.UnitInfo.UnitStatToProductionCoefficientMap.GetProductionCoefficient(stat).Value * deltaStat);
                            modifierIcon.InitForResources(resource, inventoryIncrease, !overSourceRoom && workers.Full());
                            break;
                        }
                    case Room.Types.Type.BARRACKS: {
                            if (modifierIcon == null)
                                modifierIcon = _ghost.AddComponent<RoomStatModifierIcon>();
                            int fighterDelta = getDeltaStatWithLeastAppropriateWorker(UnitStat.FIGHTER, workers, overSourceRoom);
                            modifierIcon.InitFromStat(UnitStat.FIGHTER, fighterDelta, !overSourceRoom && workers.Full());
                            break;
                        }
                    case Room.Types.Type.WORKSHOP:
                    case Room.Types.Type.SPELL_FACTORY:
                    case Room.Types.Type.SPELL_UPGRADE_FACTORY:
                    case Room.Types.Type.GEMSTONE_ROOM:
                        if (modifierIcon == null)
                            modifierIcon = _ghost.AddComponent<RoomStatModifierIcon>();
                        modifierIcon.InitFromTimeReduce(getDeltaTimeReductionWithLeastAppropriateWorker(workers, overSourceRoom), !overSourceRoom && workers.Full());
                        break;
                    // Any other room type shows no icon.
                    default:
                        if (modifierIcon != null) {
                            modifierIcon.Destroy();
                            UnityEngine.Object.Destroy(modifierIcon);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Compares the dragged unit with the worker it would replace. A replacement is looked up
        /// only when the target room is full and is not the unit's own room. Otherwise the baseline
        /// is 0, and the unit's full value is shown.
        /// </summary>
        private float getDeltaTimeReductionWithLeastAppropriateWorker(WorkersContainer targetWorkersContainer, bool overSourceRoom) {
            {
                var sourceRoom = Unit.GetWorker().CurrentWorkingRoom != null ? Unit.GetWorker().CurrentWorkingRoom.GetRoom() : null;
                var fromWorker = overSourceRoom || !targetWorkersContainer.Full() ? null : targetWorkersContainer.GetLeastAppropriateWorker(Unit, sourceRoom);
                float leastAppropriate = fromWorker == null ? 0 : BonusCoefficientManager.CalclulateCraftTimeReductionCoefficientForDisplay(fromWorker);
                float dragged = BonusCoefficientManager.CalclulateCraftTimeReductionCoefficientForDisplay(Unit);
                return dragged - leastAppropriate;
            }
        }

        /// <summary>
        /// Same swap rule as the time version. Each stat is rounded on its own before the
        /// subtraction.
        /// </summary>
        private int getDeltaStatWithLeastAppropriateWorker(UnitStat targetStat, WorkersContainer targetWorkersContainer, bool overSourceRoom) {
            {
                var sourceRoom = Unit.GetWorker().CurrentWorkingRoom != null ? Unit.GetWorker().CurrentWorkingRoom.GetRoom() : null;
                var fromWorker = overSourceRoom || !targetWorkersContainer.Full() ? null : targetWorkersContainer.GetLeastAppropriateWorker(Unit, sourceRoom);
                ParameterValue leastAppropriate = (fromWorker == null) ? ParameterValue.Zero : fromWorker.GetStats().GetCurrent(targetStat);
                ParameterValue dragged = Unit.GetStats().GetCurrent(targetStat);
                return dragged.RoundedInt() - leastAppropriate.RoundedInt();
            }
        }

        private void UpdateUnitPosition() {
            var worldPosition = Game.Instance.MainCamera.ScreenToWorldPoint(
                new Vector3(_lastScreenPosition.x, _lastScreenPosition.y, _ghost.transform.position.z - Game.Instance.MainCamera.transform.position.z));
            // x follows the finger, y is raised by _ghostShift and z stays the same, so the ghost
            // keeps its depth.
            _ghost.transform.position = new Vector3(worldPosition.x, worldPosition.y + _ghostShift, _ghost.transform.position.z);
            UpdateRoomModifier();
        }

        /// <summary>
        /// Unlike the other drag events, cancel does not check the touch id.
        /// </summary>
        public override void CancelDrag(Vector3 position, Vector2 screenPosition, int touchId) {
            Game.Instance.Location.SetState(MainStateDefault.Instance);
        }

        public override void EndDrag(Vector3 worldPosition, Vector2 screenPosition, int touchId) {
            if (touchId != _touchId)
                return;
            // The unit's scale is reset before it is dropped.
            Unit.SkeletonAnimation.SetNormalScale();
            UnitDropper.TryDrop(Unit, worldPosition);
            Game.Instance.Location.SetState(MainStateDefault.Instance);

        }

        /// <summary>
        /// On app pause, on a window opening, or whenever main buttons or the editor switch are
        /// asked for, this state backs out or refuses.
        /// </summary>
        public override bool SwitchToMainStateDefaultOnApplicationPause { get { return true; } }

        protected override bool HasMainButtons() {
            return false;
        }

        protected override bool SwitchToEditorAllowed() {
            return false;
        }

        public override bool TryForceExitOnShowWindow() {
            Game.Instance.Location.SetState(MainStateDefault.Instance);
            return true;
        }
    }
}

/*
 * Runs the location while the player visits another player's location. Three static factories pick
 * the plain visit, the scout or the revenge variant. The base class keeps the screen manager
 * passed to Init and turns most input callbacks into no-ops. A click is resolved by trying a unit
 * first, then a selectable object, then a trophy room. Subclasses show and remove their own screen
 * in OnEnter and OnExit, and decide TryForceExitOnShowWindow. Init has to run before OnEnter,
 * because the subclasses read ScreenManager there.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using IMutableScreenManager = Sh.UnityUI.GuiSystem.IMutableScreenManager;

namespace Sh.LocationState
{
    public abstract class VisitStateBase : ILocationState
    {
        public static VisitStateBase CreateForVisit()
        {
            return new VisitStateSimple();
        }

        /// <summary>
        /// Scout and revenge states are both built from the same ScoutPlayerResponse, which gives
        /// the pvp point and its attack price.
        /// </summary>
        public static VisitStateBase CreateForScout(ScoutPlayerResponse scoutInfo)
        {
            return new VisitStateScout(scoutInfo);
        }

        /// <summary>
        /// The revenge variant also reads the revenged battle start time from the response, which
        /// its attack check needs.
        /// </summary>
        public static VisitStateBase CreateForRevenge(ScoutPlayerResponse scoutInfo)
        {
            return new VisitStateRevenge(scoutInfo);
        }

        #region ILocationState
        public bool SwitchToMainStateDefaultOnApplicationPause { get { return false; } }

        /// <summary>
        /// Set only by Init and null until then, so subclasses must not touch it before the state
        /// is initialised.
        /// </summary>
        protected IMutableScreenManager ScreenManager { get; private set; }

        public TutorialGameStateId TutorialStateId { get { return TutorialGameStateId.TUTORIAL_GAME_STATE_DEFAULT; } }
        public bool ContainsContextButtons() { return false; }
        public void DisableContextButtons() { }
        public virtual bool DefaultCameraZoomEnabled { get { return true; } }
        public virtual bool DefaultCameraMoveEnabled { get { return true; } }

        public bool RewardAnimationEnabled { get { return false; } }
        public bool DragAllowed { get { return true; } }
        public abstract bool TryForceExitOnShowWindow();

        public void Init(IMutableScreenManager screenManager)
        {
            ScreenManager = screenManager;
        }

        public virtual void OnEnter() { }

        public virtual void OnExit() { }

        public void OnLocationDestroy() { }

        public void Update() { }

        public void OnStartPress(Vector2 screenPosition, int touchId) { }

        public void OnEndPress(Vector2 screenPosition, int touchId) { }

        /// <summary>
        /// Each check stops the chain as soon as it handles the click. A unit standing in front of
        /// a trophy room therefore opens the unit dialog, and the profile is not opened.
        /// </summary>
        public void OnLocationClick(Vector2 screenPosition)
        {
            if (TrySelectUnit(screenPosition))
            {
                return;
            }

            if (TrySelectSelectableObject(screenPosition))
            {
                return;
            }

            TrySelectRoom(screenPosition);
        }

        /// <summary>
        /// Returns true whenever a unit is found, even when the touch handler rejects input for it.
        /// The click is then consumed without a dialog, so the selectable and room checks do not
        /// run.
        /// </summary>
        private static bool TrySelectUnit(Vector2 screenPosition)
        {
            var selectedUnit = Game.Instance.Location.Units.SelectionHelper.FindCycled(screenPosition);
            if (selectedUnit != null)
            {
                if (!Game.Instance.TouchHandler.IsInputAllowed(selectedUnit.gameObject))
                {
                    return true;
                }

                // Child units get the child info dialog. Every other unit gets the unit info
                // dialog opened in view-only mode.
                if (selectedUnit.IsChild())
                {
                    Main.Instance.GuiManager.ShowDialog<ChildInfoDialog>().Init(selectedUnit);
                }
                else
                {
                    Main.Instance.GuiManager.ShowDialog<UnitInfoDialog>().InitOnlyView(selectedUnit, false);
                }

                return true;
            }

            return false;
        }

        private static bool TrySelectSelectableObject(Vector2 screenPosition)
        {
            var selectable = Game.Instance.Location.Selectables.GetInScreenPosition(screenPosition);
            // A selectable under the click counts only if it agrees to be selected in visit mode.
            // Otherwise the click falls through to the room check.
            if (selectable != null && selectable.ShouldBeSelectedInVisit())
            {
                selectable.Select();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only trophy rooms react; other rooms and empty space do nothing. The profile opened
        /// belongs to the location owner. The lambda captures the dialog, so it scrolls to the
        /// trophies only after the profile has loaded.
        /// </summary>
        private static void TrySelectRoom(Vector2 screenPosition)
        {
            var clickedRoom = Game.Instance.Location.Rooms.GetInScreenPosition(screenPosition);
            if (clickedRoom != null && clickedRoom.Room.Type == Sh.Settings.Room.Types.Type.TROPHY_ROOM)
            {
                var dialog = Main.Instance.GuiManager.ShowDialog<ProfileDialog>();
                dialog.Init(Game.Instance.Location.Owner.Id, onProfileLoaded: () => dialog.ScrollToTrophies());
            }
        }

        public void OnLocationDoubleClick(Vector2 screenPosition) { }

        public void StartDrag(Vector3 position, Vector2 screenPosition, int touchId) { }

        public void ContinueDrag(Vector3 position, Vector2 screenPosition, int touchId) { }

        public void EndDrag(Vector3 worldPosition, Vector2 screenPosition, int touchId) { }

        public void CancelDrag(Vector3 position, Vector2 screenPosition, int touchId) { }

        public void OnConstructionComplete(Rooms.RoomBase room, RoomEntry.Types.BuildType buildType, bool stacked) { }

        public virtual void OnStacked(System.Collections.Generic.List<Rooms.RoomBase> stackedRooms, Rooms.RoomBase finalRoom) { }
        #endregion
    }
}

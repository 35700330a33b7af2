/*
 * Tutorial step that walks the player through selecting one room and bringing it to a target
 * grade, by upgrading it or by force-building it, and marks the step failed on any detour. The
 * arrow moves between the room, the main upgrade or repair button, the dialog's upgrade button and
 * the force-build button. Location state changes, dialog show and hide events and room
 * construction completion drive these moves; each handler sets the state, sometimes sets
 * _isFailed, then redraws through UpdateTutorialArrow. Completion comes from CheckComplete reading
 * the room's grade and construction status, or from a matching upgrade or force-build request,
 * depending on WithoutForce.
 */
using System.Linq;
using Sh.LocationState;
using Sh.Rooms;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI;
using Sh.Utils.Log;
using UnityEngine;
using Log = Sh.Utils.Log;


namespace Sh.Tutorial
{
    public class TutorialActionForceUpgrade : BaseTutorialAction
    {
        private enum ShowArrowState
        {
            DontShowArrow,
            ShowArrowOnRoom,
            ShowArrowOnUpgradeButtonMainUi,
            ShowArrowOnUpgradeFromDialog,
            ShowArrowOnForceUpgrade,
        }
        
        private TutorialForceUpgrade _forceUpgrade;
        private RoomBase _room;
        /// <summary>
        /// Defaults to DontShowArrow, the first member, until OnStart assigns a state.
        /// </summary>
        private ShowArrowState _showArrowState;
        private bool _isComplete;
        /// <summary>
        /// Set by a wrong dialog, location state, selected room or input, and never cleared;
        /// IsFailed reports it.
        /// </summary>
        private bool _isFailed;
        /// <summary>
        /// True from the moment an upgrade dialog opens until an upgrade or buy dialog closes.
        /// </summary>
        private bool _isUpgradeDialogShown;

        public TutorialActionForceUpgrade(TutorialAction action, bool checkComplete)
        {
            _forceUpgrade = action.GetExtension(TutorialForceUpgrade.Ext);
            _room = Game.Instance.Location.Rooms.GetRoomById(_forceUpgrade.RoomId);

            // With checkComplete false the step starts open even if the room already meets the
            // grade; state changes and construction events still call CheckComplete later.
            if (checkComplete)
            {
                CheckComplete();
            }
        }

        private void CheckComplete()
        {
            // Once complete, the step never reverts, even if the room changes later.
            if (_isComplete)
            {
                return;
            }
            
            if (_forceUpgrade.HasWithoutForce && _forceUpgrade.WithoutForce)
            {
                // With WithoutForce and a target grade of 3, a room at grade 2 that is still under
                // construction counts as done (2 >= 3 - 1 and 3 > 1), and so does a finished room
                // at grade 3 or above. A finished room at grade 2 does not count. Because of the
                // Grade > 1 term, a target of 1 is never met while the room is under construction.
                _isComplete = _room != null && (_room.IsUnderConstruction() && _room.Room.Grade >= _forceUpgrade.Grade - 1 && _forceUpgrade.Grade > 1 || !_room.IsUnderConstruction() && !(_room.Room.Grade < _forceUpgrade.Grade));
            }
            else
            {
                // Otherwise the room must be finished and at least at the target grade; a room
                // still under construction is never done.
                _isComplete = _room != null && (!_room.IsUnderConstruction() && !(_room.Room.Grade < _forceUpgrade.Grade));
            }
        }

        private bool IsRoomSelected()
        {
            var state = Game.Instance.Location.StateManager.GetState() as MainStateSelectedRoom;
            return state != null && state.GetSelectedRoom().Id == _room.Id;
        }

        private bool IsRoomUnderConstruction()
        {
            return _room.IsUnderConstruction();
        }

        private void UpdateTutorialArrow()
        {
            // DontShowArrow hides the arrow even after completion; every other state is drawn only
            // while the step is open.
            if (_showArrowState == ShowArrowState.DontShowArrow)
            {
                _tutorialView.HideArrow();
                return;
            }

            if (IsComplete())
            {
                return;
            }

            // Input is disabled first, so only the element named in the matching case stays
            // usable.
            DisableInput();
            switch (_showArrowState)
            {
                case ShowArrowState.ShowArrowOnRoom:
                    if (_room != null)
                    {
                        AllowLocationElements(new System.Collections.Generic.List<string> { _room.gameObject.name });
                        ShowArrowOnLocationElement(_room.gameObject.name, ArrowOrientation.DOWN);
                        // Camera moves are left to any camera tween action running alongside this
                        // one.
                        if (ScheduledTutorialEntity.GetCurrentActions().All(element => element.Type != TutorialAction.Types.Type.TUTORIAL_CAMERA_TWEEN_TO))
                        {
                            Game.Instance.CameraNavigator.TweenTo(_room.GetCenter(), 4f);
                        }
                    }
                    break;
                case ShowArrowState.ShowArrowOnUpgradeButtonMainUi:
                    // Broken rooms are pointed at through the Repair element, others through
                    // RoomUpgrade.
                    string uiElement = _room.IsBroken() ? "Repair" : "RoomUpgrade";
                    AllowUiElements(new System.Collections.Generic.List<string>{uiElement});
                    ShowArrowOnUiElement(uiElement, ArrowOrientation.DOWN);
                    break;
                case ShowArrowState.ShowArrowOnUpgradeFromDialog:
                    AllowUiElements(new System.Collections.Generic.List<string>{"UpgradeButton"});
                    ShowArrowOnUiElement("UpgradeButton", ArrowOrientation.DOWN);
                    break;
                case ShowArrowState.ShowArrowOnForceUpgrade:
                    // The free or paid force-build element is chosen by
                    // DataHelper.IsForceBuildForFree for this room.
                    var forceBuildUiElement = DataHelper.IsForceBuildForFree(_room) ? "ForceBuildFree" : "ForceBuild";
                    AllowUiElements(new System.Collections.Generic.List<string> { forceBuildUiElement });
                    ShowArrowOnUiElement(forceBuildUiElement, ArrowOrientation.DOWN);
                    break;
                default:
                    Log.Logger.Error("invalid state!");
                    break;
            }
        }

        private void OnShowDialog(BaseDialog dialog)
        {
            if (dialog is BaseUpgradeRoomDialog)
            {
                // Stays set until an upgrade or buy dialog closes, and lets OnStateChanged skip
                // handling while no arrow is shown.
                _isUpgradeDialogShown = true;
                _showArrowState = ShowArrowState.ShowArrowOnUpgradeFromDialog;
                _tutorialView.HideNpcFromTutorialAction();
            }
            else if (!(dialog is BuyForResourceDialog))
            {
                // Any dialog other than the upgrade or buy dialog fails the step.
                _isFailed = true;
            }
            UpdateTutorialArrow();
        }

        private void OnHideDialog(BaseDialog dialog)
        {
            // Closing the upgrade dialog or the buy dialog returns the arrow to the main UI;
            // closing any other dialog fails the step.
            if (dialog is BaseUpgradeRoomDialog || dialog is BuyForResourceDialog)
            {
                _isUpgradeDialogShown = false;

                if (_forceUpgrade.HasWithoutForce && _forceUpgrade.WithoutForce)
                {
                    // In WithoutForce mode only an UPGRADE_ROOM request can complete the step, so
                    // a room under construction points back at the room instead of at force-build.
                    _showArrowState = IsRoomUnderConstruction() ? ShowArrowState.ShowArrowOnRoom : ShowArrowState.ShowArrowOnUpgradeButtonMainUi;
                }
                else
                {
                    _showArrowState = IsRoomUnderConstruction() ? ShowArrowState.ShowArrowOnForceUpgrade : ShowArrowState.ShowArrowOnUpgradeButtonMainUi;
                }
                
            }
            else
            {
                _isFailed = true;
            }
            UpdateTutorialArrow();
        }

        private void OnStateChanged(ILocationState currentState)
        {
            // Ignores the change while the upgrade dialog is open and no arrow is shown.
            if (_isUpgradeDialogShown && _showArrowState == ShowArrowState.DontShowArrow)
            {
                return;
            }

            var upgradeRoomState = currentState as MainStateSelectedRoom;
            if (upgradeRoomState == null)
            {
                _showArrowState = ShowArrowState.ShowArrowOnRoom;
                // Returning to the default state only points back at the room; any other state
                // without a selected room fails the step.
                if (!(currentState is MainStateDefault))
                {
                    _isFailed = true;
                }
            }
            else if (upgradeRoomState.GetSelectedRoom().Id != _room.Id)
            {
                // Selecting a different room fails the step.
                _showArrowState = ShowArrowState.ShowArrowOnRoom;
                _isFailed = true;
            }
            else
            {
                if (_forceUpgrade.HasWithoutForce && _forceUpgrade.WithoutForce)
                {
                    _showArrowState = IsRoomUnderConstruction() ? ShowArrowState.ShowArrowOnRoom : ShowArrowState.ShowArrowOnUpgradeButtonMainUi;
                }
                else
                {
                    _showArrowState = IsRoomUnderConstruction() ? ShowArrowState.ShowArrowOnForceUpgrade : ShowArrowState.ShowArrowOnUpgradeButtonMainUi;
                }

                _tutorialView.HideNpcFromTutorialAction();
            }

            // CheckComplete runs before the redraw, so a room already at the target grade gets no
            // arrow.
            CheckComplete();
            UpdateTutorialArrow();
        }

        private void OnRoomConstructionComplete(RoomBase room)
        {
            // Finishing construction on the tracked room can reach the target grade, so completion
            // is checked again; other rooms are ignored.
            if (room == null || room.Id != _room.Id)
            {
                return;
            }

            CheckComplete();
            UpdateTutorialArrow();
        }

        public override void OnInput(GameObject ui)
        {
            // Any input outside RoomUpgrade, UpgradeButton, ForceBuild, ForceBuildFree and Repair
            // fails the step, as does a null input.
            if (ui == null || (
                ui.name != "RoomUpgrade" && ui.name != "UpgradeButton" && ui.name != "ForceBuild" && ui.name != "ForceBuildFree" && ui.name != "Repair"))
            {
                _isFailed = true;
            }
        }

        protected override void OnStart()
        {
            // The first target follows the current selection. No selection points at the room, and
            // a selected finished room points at the upgrade button. A selected room under
            // construction points at force-build, or back at the room when WithoutForce is set.
            if (!IsRoomSelected())
            {
                _showArrowState = ShowArrowState.ShowArrowOnRoom;
            }
            else if (!IsRoomUnderConstruction())
            {
                _showArrowState = ShowArrowState.ShowArrowOnUpgradeButtonMainUi;
            }
            else if (!_forceUpgrade.WithoutForce)
            {
                _showArrowState = ShowArrowState.ShowArrowOnForceUpgrade;
            }
            else
            {
                _showArrowState = ShowArrowState.ShowArrowOnRoom;
            }

            UpdateTutorialArrow();
            
            // All four handlers are added after the first redraw and removed in OnStop.
            GetGuiManager().OnShowDialog += OnShowDialog;
            GetGuiManager().OnHideDialog += OnHideDialog;
            Game.Instance.Location.StateManager.OnStateChanged += OnStateChanged;
            Game.Instance.Location.Rooms.OnRoomConstructionComplete += OnRoomConstructionComplete;
        }

        protected override void OnStop()
        {
            GetGuiManager().OnShowDialog -= OnShowDialog;
            GetGuiManager().OnHideDialog -= OnHideDialog;
            Game.Instance.Location.StateManager.OnStateChanged -= OnStateChanged;
            Game.Instance.Location.Rooms.OnRoomConstructionComplete -= OnRoomConstructionComplete;

            if (_tutorialView != null)
            {
                _tutorialView.HideArrow();
            }

            DisableInput();

            // While a tutorial is still running, the location is put back into its default state,
            // unless it is already there or IsInvalidate is set.
            if (Main.Instance.Session.Tutorial.IsUnderAnyTutorial())
            {
                if (Game.Instance.Location.StateManager.GetState() != MainStateDefault.Instance && !Main.Instance.Session.Tutorial.IsInvalidate)
                {
                    Game.Instance.Location.StateManager.SetState(MainStateDefault.Instance);
                }
            }
        }

        public override void OnPrepareTutorialDependedGameRequest(GameRequest request)
        {
            switch (request.GetRequestType())
            {
                case BaseRequest.Types.Type.UPGRADE_ROOM:
                {
                    var sequentalOrder = (TutorialDependedGameRequest<ProcessRoomRequest>)request;
                    var extensionCommand = sequentalOrder.GetRequestData().GetExtension(ProcessRoomRequest.Cmd);

                    // An upgrade request completes the step only in WithoutForce mode and only for
                    // the tracked room.
                    if (_forceUpgrade.HasWithoutForce && _forceUpgrade.WithoutForce && extensionCommand.RoomId == _room.Id)
                    {
                        _isComplete = true;
                        request.SetFlushing(!Main.Instance.Session.Tutorial.IsUnderAnyTutorial());
                        _tutorialView.HideNpcFromTutorialAction();
                    }
                }
                    break;
                case BaseRequest.Types.Type.FORCE_BUILD:
                {
                    var sequentalOrder = (TutorialDependedGameRequest<ForceEntryRequest>)request;
                    var extensionCommand = sequentalOrder.GetRequestData().GetExtension(ForceEntryRequest.Cmd);

                    // A force-build request completes the step only when WithoutForce is unset or
                    // false, and only when its EntryId matches the room id.
                    if(!_forceUpgrade.HasWithoutForce || !_forceUpgrade.WithoutForce)
                    {
                        if (extensionCommand.EntryId == _room.Id)
                        {
                            _isComplete = true;
                            request.SetFlushing(!Main.Instance.Session.Tutorial.IsUnderAnyTutorial());
                            _tutorialView.HideNpcFromTutorialAction();
                        }
                    }
                }
                break;
            }
        }

        public override bool IsComplete()
        {
            return _isComplete;
        }

        public override bool IsFailed()
        {
            return _isFailed;
        }
    }
}

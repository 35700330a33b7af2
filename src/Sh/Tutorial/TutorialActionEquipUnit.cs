/*
 * Tutorial step that guides the player to equip one unit: tap the unit, open storage in its info
 * dialog, pick the item, then press the change button. The current arrow target lives in
 * _showArrowState. OnStart sets it from any unit dialog that is already open, and dialog show and
 * hide events and storage page toggles set it after that; each of these redraws through
 * UpdateTutorialArrow. While the unit is the target, a coroutine keeps the camera on it. The step
 * completes when an equip request for that unit passes through
 * OnPrepareTutorialDependedGameRequest, or at once in the constructor when there is nothing to
 * equip.
 */
using System.Collections;
using System.Linq;
using Sh.LocationState;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.Units;
using Sh.Utils.Log;
using UnityEngine;
using Log = Sh.Utils.Log;


namespace Sh.Tutorial
{
    public class TutorialActionEquipUnit : BaseTutorialAction
    {
        private readonly TutorialEquipUnit _equipUnit;
        private readonly Unit _unit;
        private ShowArrowState _showArrowState;
        private bool _isComplete;
        /// <summary>
        /// Handle of the running FollowUnit coroutine, kept so that only one runs at a time and
        /// OnStop can stop it; FollowUnit clears it when it ends.
        /// </summary>
        private IEnumerator _routinedFollowUnit;

        private enum ShowArrowState
        {
            ShowArrowOnUnit,
            ShowArrowOnOpenStorageButton,
            ShowArrowOnStorage,
            ShowArrowOnEquipmentSlot
        }

        public TutorialActionEquipUnit(TutorialAction action)
        {
            _equipUnit = action.GetExtension(TutorialEquipUnit.Ext);
            _unit = Game.Instance.Location.Units.GetUnitById(_equipUnit.UnitId);

            if (_unit == null)
            {
                Log.Logger.Error("unit is null");
            }

            var equipment = DataHelper.EquipmentData.GetEquipment(_equipUnit.EquipmentId);
            // Done at once when the unit is missing, is still queued, or storage holds no
            // equipment at all. It is also done when the unit already has equipment of the same
            // type as the required item, not necessarily that item itself.
            bool hasEquipment = _unit == null || _unit.InQueue || !Game.Instance.Location.Storage.Equipments.Any() || _unit.GetEquipmentContainer().HasEquipment(equipment.Type);
            _isComplete = hasEquipment;
        }

        private string GetInventoryItemSlotName()
        {
            // Name of the UI element for the required item; for example EquipmentId 12 gives
            // "InventoryItem_12".
            return string.Format("InventoryItem_{0}", _equipUnit.EquipmentId);
        }

        private void UpdateTutorialArrow()
        {
            if (!IsComplete())
            {
                // Each redraw first disables input, so only the element of the current state stays
                // usable.
                DisableInput();

                switch (_showArrowState)
                {
                    case ShowArrowState.ShowArrowOnUnit:
                        AllowLocationElements(new System.Collections.Generic.List<string> { _unit.gameObject.name });
                        ShowArrowOnLocationElement(_unit.gameObject.name, ArrowOrientation.DOWN);

                        // UpdateTutorialArrow runs on every dialog and storage event, so this
                        // guard keeps it from starting a second follower.
                        if (_routinedFollowUnit == null)
                        {
                            _routinedFollowUnit = FollowUnit();
                            Game.Instance.StartCoroutine(_routinedFollowUnit);
                        }
                        break;
                    case ShowArrowState.ShowArrowOnOpenStorageButton:
                        AllowUiElements(new System.Collections.Generic.List<string>{ "StorageButton" });
                        ShowArrowOnUiElement("StorageButton", ArrowOrientation.DOWN);
                        break;
                    case ShowArrowState.ShowArrowOnStorage:
                        AllowUiElements(new System.Collections.Generic.List<string>{ GetInventoryItemSlotName() });
                        ShowArrowOnUiElement(GetInventoryItemSlotName(), ArrowOrientation.DOWN);
                        break;
                    case ShowArrowState.ShowArrowOnEquipmentSlot:
                        AllowUiElements(new System.Collections.Generic.List<string> { "ChangeItemsButton" });
                        ShowArrowOnUiElement("ChangeItemsButton", ArrowOrientation.DOWN);
                        break;
                    default:
                        Log.Logger.Error("invalid state!");
                        break;
                }
            }
        }

        private IEnumerator FollowUnit()
        {
            var navigator = Game.Instance.CameraNavigator;
            // The condition is checked each frame, so leaving ShowArrowOnUnit ends the coroutine
            // on the next frame.
            while (_showArrowState == ShowArrowState.ShowArrowOnUnit)
            {
                // Starts a new tween only when none is running, so tweens are not restarted every
                // frame.
                if (!navigator.HasTween())
                {
                    navigator.TweenTo(_unit.transform.position, 4f);
                }
                yield return null;
            }

            // Cleared so that a later return to ShowArrowOnUnit starts a fresh follower.
            _routinedFollowUnit = null;
        }

        private void OnShowDialog(BaseDialog dialog)
        {
            if (dialog is UnitInfoDialog)
            {
                var unitDialog = dialog as UnitInfoDialog;
                // Both subscriptions are removed in OnHideDialog when a unit dialog hides; the
                // step redraws again when the dialog reports its init complete.
                unitDialog.OnStorageOpenStateChanged += OnStorageOpenStateChanged;
                unitDialog.OnDialogInitComplete += UpdateTutorialArrow;
                // An open storage page points at the item, otherwise at the storage button.
                _showArrowState = unitDialog.IsStoragePageShown() ? ShowArrowState.ShowArrowOnStorage : ShowArrowState.ShowArrowOnOpenStorageButton;
                _tutorialView.HideNpcFromTutorialAction();
            }
            else if (dialog is ItemsInfoDialog)
            {
                var infoDialog = dialog as ItemsInfoDialog;

                infoDialog.OnDialogInitComplete += UpdateTutorialArrow;
                // The items dialog leads on to the change button.
                _showArrowState = ShowArrowState.ShowArrowOnEquipmentSlot;
            }
            // Other dialogs leave the state as it is but still trigger a redraw.
            UpdateTutorialArrow();
        }

        private void OnHideDialog(BaseDialog dialog)
        {
            if (dialog is UnitInfoDialog)
            {
                var unitDialog = dialog as UnitInfoDialog;
                unitDialog.OnStorageOpenStateChanged -= OnStorageOpenStateChanged;
                unitDialog.OnDialogInitComplete -= UpdateTutorialArrow;
                // Closing the unit dialog sends the player back to the unit, and the redraw
                // restarts the camera follower.
                _showArrowState = ShowArrowState.ShowArrowOnUnit;
            }
            else if (dialog is ItemsInfoDialog)
            {
                var infoDialog = dialog as ItemsInfoDialog;

                infoDialog.OnDialogInitComplete -= UpdateTutorialArrow;
                // Closing the items dialog returns the arrow to the item in storage.
                _showArrowState = ShowArrowState.ShowArrowOnStorage;
            }
            UpdateTutorialArrow();
        }

        private void OnStorageOpenStateChanged(bool opened)
        {
            if (opened)
            {
                _showArrowState = ShowArrowState.ShowArrowOnStorage;
            }
            else
            {
                _showArrowState = ShowArrowState.ShowArrowOnOpenStorageButton;
            }
            UpdateTutorialArrow();
        }

        protected override void OnStart()
        {
            if (_unit.InQueue)
            {
                Log.Logger.Error("unit in queue!");
            }

            // Picks up a unit info dialog that is already open when the step starts; the callback
            // hooks it up only when it shows this step's unit.
            bool unitInfoDialogShown = ((Sh.UnityUI.GuiSystem.IDialogsManager)Main.Instance.GuiManager).TryPerformActionOnActiveDialog<UnitInfoDialog>(
                unitInfoDialog =>
                {
                    if (unitInfoDialog.Unit.Id != _unit.Id)
                    {
                        return;
                    }
                    unitInfoDialog.OnStorageOpenStateChanged += OnStorageOpenStateChanged;
                    unitInfoDialog.OnDialogInitComplete += UpdateTutorialArrow;
                    _showArrowState = unitInfoDialog.IsStoragePageShown() ? ShowArrowState.ShowArrowOnStorage : ShowArrowState.ShowArrowOnOpenStorageButton;
                }
            );

            // With no such dialog the player starts from the unit. If a dialog for another unit is
            // open, the state keeps its initial value, which is also ShowArrowOnUnit.
            if (!unitInfoDialogShown)
            {
                _showArrowState = ShowArrowState.ShowArrowOnUnit;
            }

            UpdateTutorialArrow();

            // Dialog events are subscribed after the first redraw; OnStop removes both handlers.
            GetGuiManager().OnShowDialog += OnShowDialog;
            GetGuiManager().OnHideDialog += OnHideDialog;
        }

        protected override void OnStop()
        {
            // The follower is stopped only while Game.Instance still exists to stop it.
            if (_routinedFollowUnit != null && Game.Instance != null)
            {
                Game.Instance.StopCoroutine(_routinedFollowUnit);
            }

            GetGuiManager().OnShowDialog -= OnShowDialog;
            GetGuiManager().OnHideDialog -= OnHideDialog;

            if (_tutorialView != null)
            {
                _tutorialView.HideArrow();
            }

            DisableInput();
        }

        public override void OnPrepareTutorialDependedGameRequest(GameRequest request)
        {
            if (request.GetRequestType() == BaseRequest.Types.Type.EQUIP_UNIT)
            {
                var sequentalOrder = (TutorialDependedGameRequest<MoveEquipmentRequest>)request;
                var extensionCommand = sequentalOrder.GetRequestData().GetExtension(MoveEquipmentRequest.Cmd);

                // Any equip request for this unit completes the step, whatever item it moves;
                // flushing is enabled only when no tutorial is running.
                if (extensionCommand.UnitId == _unit.Id)
                {
                    _isComplete = true;
                    request.SetFlushing(!Main.Instance.Session.Tutorial.IsUnderAnyTutorial());
                }
            }
        }

        public override bool IsComplete()
        {
            return _isComplete;
        }
    }
}

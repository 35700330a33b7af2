/*
 * Runs the arsenal screen, where a row of defence-type buttons, an info block, an upgrades block
 * and a subtypes block are all fed from one ArsenalRoom. Init hooks the room's upgrade event and
 * builds the type buttons with a selection callback. It then selects either a requested subtype or
 * the type last chosen on this account for this room. Selecting a type saves its id, refreshes the
 * info and upgrades blocks, and either opens the subtype picker or shows why the type is locked.
 * The location's defences are hidden while the dialog is open and shown again on Hide or
 * destruction, and the layout's buttons call the public click handlers, which forward to the room.
 */
using Sh.UnityUI.GuiSystem;
using Sh.UI;
using Sh.Defence;
using Sh.Utils.Log;
using System.Linq;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Defence
{
    public class ArsenalDialog : BaseDialog
    {
        [SerializeField] private DefenceUITypeButtons _defenceTypeButtons;
        [SerializeField] private DefenceUITypeInfoBlock _defenceTypeInfo;
        [SerializeField] private DefenceUIUpgradesBlock _upgradesBlock;
        [SerializeField] private DefenceUISubtypesBlock _subtypes;

        /// <summary>
        /// This is the event source the dialog subscribes to. Clear unsubscribes and nulls it, so
        /// it is null between Clear and the next Init.
        /// </summary>
        private ArsenalRoom _room;
        /// <summary>
        /// Set only by SelectDefenceType. The apply and upgrade handlers read it, so they expect a
        /// type to have been selected.
        /// </summary>
        private IDefenceTypeRecord _selectedDefenceType;

        protected void Awake()
        {
            // Adds progress bars for our location's resources to this dialog, then moves diamonds
            // into the first grid and shifts the grid 20 units left.
            FullScreenResources resources = Main.Instance.AddResourceProgressBarsTo(transform, Game.Instance.Location.OurResources, ShouldHaveHorizontalScreenSafeFields());
            resources.MoveDiamondsToFirstGrid();
            resources.SetGridAnchoredPositionX(-20f);
        }

        public void Init(ArsenalRoom room, IDefenceSubtypeRecord defenceToSelect = null)
        {   
            if (Game.Instance != null)
            {
                Game.Instance.Location.Defences.SetTemporaryHidden(true);
            }

            // Clear detaches the handler from any previous room first, so rerunning Init, as
            // OnRoomUpgraded does, does not stack OnRoomUpgraded handlers.
            Clear();
                        
            _room = room;
            _room.OnRoomUpgraded += OnRoomUpgraded;
            _room.AutoselectUnlockedDefences();

            // Clicking the type that is already selected only rebuilds the upgrades block; any
            // other type goes through the full selection.
            _defenceTypeButtons.Init(_room, defenceTypeId =>
            {
                if (_selectedDefenceType != null && _selectedDefenceType.Id == defenceTypeId)
                {
                    _upgradesBlock.Init(_room, _selectedDefenceType, _subtypes.SetUpgradeState);
                }
                else
                {
                    SelectDefenceType(defenceTypeId);
                }
            });

            if (defenceToSelect != null)
            {
                // The subtype is looked up inside the selected type, so SelectDefenceType must run
                // before SelectDefenceSubtype.
                SelectDefenceType(defenceToSelect.Type.Id);
                SelectDefenceSubtype(defenceToSelect.Id);
            } else
            {
                SelectLastClass();
            }
        }

        /// <summary>
        /// Searches only the subtypes of _selectedDefenceType. An id not found there marks the
        /// subtypes block unavailable with empty text and logs an error instead of selecting
        /// anything.
        /// </summary>
        private void SelectDefenceSubtype(int subtypeId)
        {
            IDefenceSubtypeRecord subtypeRecord = _selectedDefenceType.GetSybTypes().FirstOrDefault(record => record.Id == subtypeId);
            if (subtypeRecord == null)
            {
                _subtypes.SetUnavailable(string.Empty, null);
                Logger.Error("SelectDefenceSubtype no subtype " + subtypeId + " in selected type");
                return;
            }

            _subtypes.SetAvailable();
            _subtypes.Select(subtypeRecord);
        }

        /// <summary>
        /// Restores the type id saved under this room's key, with -1 when nothing is saved. If that
        /// id is not among the room's types, the first button's type is used instead. With no types
        /// at all, nothing is selected.
        /// </summary>
        private void SelectLastClass()
        {
            var classes = _room.GetDefenceTypes();
            if (classes.Any())
            {
                int lastSelected = SharedData.AccountDependent.LoadInt(GetLastSelectedClassKey(), -1);
                if (!classes.Any(fortificationClass => fortificationClass.Id == lastSelected))
                {
                    lastSelected = _defenceTypeButtons.GetFirstDefenceType();
                }
                SelectDefenceType(lastSelected);
            }
        }

        private void SelectDefenceType(int defenceTypeId)
        {
            _selectedDefenceType = _room.GetDefenceType(defenceTypeId);
            // Saved on every selection, so the next opening of this room's arsenal starts on this
            // type.
            SharedData.AccountDependent.SaveInt(GetLastSelectedClassKey(), defenceTypeId);
            _defenceTypeButtons.DisplaySelected(defenceTypeId);

            _defenceTypeInfo.Init(_selectedDefenceType);

            _upgradesBlock.Init(_room, _selectedDefenceType, _subtypes.SetUpgradeState);

            // A locked type still gets its info and upgrades blocks filled; only the subtype block
            // differs.
            var result = _selectedDefenceType.IsUnlocked();
            if (result.Available)
            {
                _subtypes.SetAvailable();
                // Prefers the subtype already chosen for this type, otherwise its first subtype.
                var subtypeRecord = _selectedDefenceType.GetSelectedSubtype() ?? _selectedDefenceType.GetSybTypes().FirstOrDefault();
                _subtypes.Init(_selectedDefenceType, _room, subtypeRecord);
            }
            else
            {
                // When locked, shows the long unlock text and previews the subtype whose id equals
                // the type's DefaultSubtypeId.
                _subtypes.SetUnavailable(result.LongDescription, _selectedDefenceType.GetSybTypes().FirstOrDefault(record => record.Id == _selectedDefenceType.Data.DefaultSubtypeId));                
            }
        }

        private string GetLastSelectedClassKey()
        {
            // One key per room article, e.g. article id 7 gives last_selected_defence_type_7.
            return string.Format("last_selected_defence_type_{0}", _room.BaseArticle.Id);
        }


        protected void OnDestroy()
        {
            if (Game.Instance != null)
            {
                Game.Instance.Location.Defences.SetTemporaryHidden(false);
            }
            Clear();
        }

        /// <summary>
        /// Unsubscribes from the room before dropping it, then empties the info, subtypes and
        /// upgrades blocks; the type buttons are not cleared here.
        /// </summary>
        private void Clear()
        {
            if (_room != null)
            {
                _room.OnRoomUpgraded -= OnRoomUpgraded;
                _room = null;
            }

            _defenceTypeInfo.Clear();
            _subtypes.Clear();
            _upgradesBlock.Clear();
        }

        /// <summary>
        /// Rebuilds the whole dialog for the same room. No subtype is passed, so the saved last
        /// type is reselected.
        /// </summary>
        private void OnRoomUpgraded()
        {
            Init(_room);
        }

        public void OnApplyClick()
        {
            string errorMessage;
            // The selected subtype's own restriction check runs first; on failure its message is
            // shown and the room is not asked to switch.
            if (!_subtypes.SelectedSubtype.CheckApplyRestrictions(out errorMessage))
            {
                Main.Instance.GuiManager.ShowMessage(errorMessage);
                return;
            }

            _room.TrySelectSubtype(_subtypes.SelectedSubtype.Id);
        }

        public void OnGoToUpgradeClick()
        {
            _upgradesBlock.GoToUpgrade();
        }

        public void OnBackFromUpgradeClick()
        {   
            _upgradesBlock.BackFromUpgrade();
        } 

        public void OnInstantUpgradeClick()
        {
            // The three upgrade actions pass the selected type's id to the room, not the id of the
            // shown subtype.
            _room.InstantUpgrade(_selectedDefenceType.Id);
        }

        public void OnStartUpgradeClick()
        {
            _room.TryStartUpgrade(_selectedDefenceType.Id);
        }

        public void OnForceUpgradeClick()
        {   
            _room.TryForceUpgrade(_selectedDefenceType.Id);
        }

        protected void Update()
        {
            // Forwards the per-frame update to the upgrades block.
            _upgradesBlock.Update();
        }

        public override void Hide(bool immediate = false)
        {
            if (Game.Instance != null)
            {
                // Shows the defences again as soon as hiding starts, before the dialog is
                // destroyed.
                Game.Instance.Location.Defences.SetTemporaryHidden(false);
            }
            base.Hide(immediate);
        }

        public override DialogBackgroundType GetShadowBackgroundType()
        {
            return DialogBackgroundType.Transparent;
        }

        public override bool ShouldCloseChat()
        {
            return true;
        }

        public override bool ShouldBeClosedByClickOutside()
        {
            return false;
        }
    }
}

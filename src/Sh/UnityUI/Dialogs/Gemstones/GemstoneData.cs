/*
 * Wraps one stored gemstone as a draggable UI item and decides what clicking it offers. Each item
 * carries the gem, an optional equipment, unit and slot id, and a state of Invalid, Active or
 * Selected that callers set through SetState. An optional IActiveStateChecker, once attached,
 * takes over transparency, dragging, the Use button and whether a click shows a plain text
 * tooltip. A click opens either that text tooltip or a room tooltip with Info plus at most one
 * extra button from GetAdditionalButton; Info opens a dialog on a clone that gets the same extra
 * button. GetPlacement describes where the gem sits as a GemstonePlacement.
 */
using System;
using System.Linq;
using Sh.ServerInteraction;
using static Sh.Settings.Gemstone.Types;
using Sh.Storage;
using Sh.UI;
using Sh.UnityUI.Dialogs.Gemstones.ItemInfo;
using Sh.UnityUI.Dialogs.Gemstones.Tooltip;
using Sh.UnityUI.Dialogs.ShareToChat;
using Sh.Units;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;


namespace Sh.UnityUI.Dialogs.Gemstones
{
    public class GemstoneData : GemDragItemDataWithEvents<GemstoneData>
    {
        /// <summary>
        /// Starts as Invalid, the enum's default, until SetState is called; only Active allows Use
        /// and only Selected allows Extract or Remove.
        /// </summary>
        private StateType _state;
        private IActiveStateChecker _activeStateChecker;
        /// <summary>
        /// Null until given to the constructor or to SetEquipmentSlotId; the slot getters log an
        /// error while it is missing.
        /// </summary>
        private int? _equipmentSlotId;

        /// <summary>
        /// Raised with this item when Extract is clicked in either the room tooltip or the info
        /// dialog; nothing else happens on extract here, so subscribers do the work.
        /// </summary>
        public event Action<GemstoneData> OnExtract;

        public GemstoneData(StoredGemstone gemstone, StoredEquipment equipment = null, int? slotId = null, Unit unit = null)
        {
            Gemstone = gemstone;
            Equipment = equipment;
            Unit = unit;

            _equipmentSlotId = slotId;
            ShouldShowShortInfo = false;
        }

        public GemstoneLevel Level => Gemstone.Level;
        /// <summary>
        /// Takes the last entry of the description's level list as the top level; an empty list
        /// would make the index -1.
        /// </summary>
        public GemstoneLevel MaxLevel => Gemstone.Description.LevelsList[Gemstone.Description.LevelsList.Count - 1];
        public bool NeedShowStatView { get; set; }

        public StoredGemstone Gemstone { get; private set; }

        public StoredEquipment Equipment { get; private set; }

        public Unit Unit { get; private set; }

        public bool ShouldShowOutlineAndLevelValue { get; internal set; }
        public bool ShouldShowShortInfo { get; set; }
        public void SetState(StateType value)
        {
            _state = value;
        }

        /// <summary>
        /// Copies gem, equipment, slot id and unit only, so the copy starts with Invalid state, no
        /// checker, cleared flags and no OnExtract subscribers.
        /// </summary>
        private GemstoneData Clone()
        {
            return new GemstoneData(Gemstone, Equipment, _equipmentSlotId, Unit);
        }

        /// <summary>
        /// Keeps where the item sits but swaps in another gem; state, checker and flags reset just
        /// as in Clone.
        /// </summary>
        public GemstoneData CloneWithNewStoredItem(StoredGemstone candidate)
        {
            return new GemstoneData(candidate, Equipment, _equipmentSlotId, Unit);
        }

        public void SetEquipmentSlotId(int slotId)
        {
            _equipmentSlotId = slotId;
        }

        /// <summary>
        /// Logs and returns -1 when no slot id is set, so callers get a value that is no valid
        /// index instead of an exception.
        /// </summary>
        public int GetEquipmentSlotId()
        {
            if (_equipmentSlotId.HasValue)
            {
                return _equipmentSlotId.Value;
            }

            Logger
                .Error($"{nameof(GemstoneData)}.{nameof(GetEquipmentSlotId)} equipmentSlotId is not set");
            return -1;
        }

        private bool HasEquipmentSlotId()
        {
            return _equipmentSlotId != null;
        }

        public void SetActiveChecker(IActiveStateChecker value)
        {
            _activeStateChecker = value;
        }

        /// <summary>
        /// Without a checker items always render opaque; with one the decision is delegated per
        /// gem.
        /// </summary>
        public bool ShouldRenderTransparent()
        {
            if (_activeStateChecker != null)
            {
                return _activeStateChecker.ShouldRenderTransparent(this);
            }

            return false;
        }

        /// <summary>
        /// Lets the checker update before drawing; does nothing without a checker.
        /// </summary>
        public void RefreshBeforeRender()
        {
            if (_activeStateChecker != null)
            {
                _activeStateChecker.RefreshBeforeRender(this);
            }
        }
        
        /// <summary>
        /// The dialog works on a clone, yet the button callbacks are this instance's methods, so
        /// Extract from the dialog still raises this item's OnExtract.
        /// </summary>
        private void OnInfoClick()
        {
            var infoDialog = Main.Instance.GuiManager.ShowDialog<GemItemInfoDialog>();
            infoDialog.Init(Clone(), ShareToChatDialogButtons.All);

            GemstoneRoomTooltip.ButtonType? button = GetAdditionalButton();

            if (button.HasValue)
            {
                switch (button.Value)
                {
                    case GemstoneRoomTooltip.ButtonType.Extract:
                        infoDialog.AddExtractButton(OnExtractClick, Gemstone.Description.ExtractPrice);
                        break;

                    case GemstoneRoomTooltip.ButtonType.Remove:
                        infoDialog.AddRemoveButton(OnRemoveClick);
                        break;

                    case GemstoneRoomTooltip.ButtonType.Use:
                        infoDialog.AddUseButton(OnUseClick);
                        break;
                }
            }
        }

        /// <summary>
        /// Use needs Active state first; a checker can then still refuse, while without one Use is
        /// allowed.
        /// </summary>
        private bool CanUse()
        {
            if (_state != StateType.Active)
            {
                return false;
            }

            if (_activeStateChecker != null)
            {
                return _activeStateChecker.ShouldAddUseButton(this);
            }

            return true;
        }

        /// <summary>
        /// A gemstone item always counts as a single piece.
        /// </summary>
        internal override int Count()
        {
            return 1;
        }

        /// <summary>
        /// A checker can replace the action tooltip with a plain text one; otherwise the room
        /// tooltip always gets Info and at most one extra button.
        /// </summary>
        internal override void OnClick(GemDragItemView dragItem)
        {
            if (_activeStateChecker != null && _activeStateChecker.ShouldShowSimpleTooltipOnClick(this))
            {
                RectTransform rect = (RectTransform)dragItem.transform;
                Vector3 tooltipPosition = rect.position;
                // Lowers the anchor from the item's pivot by half its height; the rect height is
                // in local units and the position in world space, hence the canvas scale. For
                // example height 100 at scale 2 moves it down by 100.
                tooltipPosition.y -= UIUtils.MainCanvas.scaleFactor * rect.rect.height / 2;

                SimpleTooltip tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(
                        dragItem.GetComponentInParent<GuiBase>(),
                        tooltipPosition);

                tooltip.Init(
                        _activeStateChecker.GetLocalizedSimpleTooltipText(this),
                        SimpleTooltip.ArrowPointing.Up,
                        SimpleTooltip.Background.Transparent);
            }
            else
            {
                var tooltip = Main.Instance.GuiManager
                                  .ShowTooltip<GemstoneRoomTooltip>(
                                      dragItem.GetComponentInParent<GuiBase>(),
                                      dragItem.transform.position);
                tooltip.AddButton(GemstoneRoomTooltip.ButtonType.Info, OnInfoClick);
                
                GemstoneRoomTooltip.ButtonType? button = GetAdditionalButton();
            
                if (button.HasValue)
                {
                    switch (button.Value)
                    {
                        case GemstoneRoomTooltip.ButtonType.Extract:
                            tooltip.AddButton(GemstoneRoomTooltip.ButtonType.Extract, OnExtractClick, Gemstone.Description.ExtractPrice);
                            break;
            
                        case GemstoneRoomTooltip.ButtonType.Remove:
                            tooltip.AddButton(GemstoneRoomTooltip.ButtonType.Remove, OnRemoveClick);
                            break;
            
                        case GemstoneRoomTooltip.ButtonType.Use:
                            tooltip.AddButton(GemstoneRoomTooltip.ButtonType.Use, OnUseClick);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Order matters: a selected gem in equipment with the stat view shown gets Extract, any
        /// other selected gem gets Remove, and only an unselected gem can get Use. For example
        /// Selected with Equipment null gives Remove, and Active with a refusing checker gives
        /// null, so no extra button.
        /// </summary>
        private GemstoneRoomTooltip.ButtonType? GetAdditionalButton()
        {
            if (_state == StateType.Selected && Equipment != null && NeedShowStatView)
            {
                return GemstoneRoomTooltip.ButtonType.Extract;
            }

            if (_state == StateType.Selected)
            {
                return GemstoneRoomTooltip.ButtonType.Remove;
            }

            if (CanUse())
            {
                return GemstoneRoomTooltip.ButtonType.Use;
            }

            return null;
        }
        
        private void OnExtractClick()
        {
            // Skips raising when nobody has subscribed.
            if (OnExtract != null)
            {
                OnExtract(this);
            }
        }

        public DataHelperGemstones.GemstoneExperienceForRender GetExperienceForRender()
        {
            return Gemstone.GetExperienceForRender();
        }

        public bool IsOnMaxExperienceForCurrentLevel()
        {
            return Gemstone.Description.LevelsList.Last().ExperienceLimit == Gemstone.Entry.Experience;
        }
        
        public bool IsOnMaxExperienceForMaxLevel()
        {
            // Unlike the method above, this also holds when experience exceeds the last level's
            // limit.
            return Gemstone.Description.LevelsList.Last().ExperienceLimit <= Gemstone.Entry.Experience;
        }

        public bool IsDraggable()
        {
            if (_activeStateChecker != null)
            {
                return _activeStateChecker.IsDraggable(this);
            }

            return true;
        }

        public bool IsSelected()
        {
            return _state == StateType.Selected;
        }

        public bool IsInEquipment()
        {
            return Equipment != null;
        }

        /// <summary>
        /// Returns 0 rather than -1 when either the equipment or the slot id is missing, logging
        /// which one; otherwise it returns the slot id unchanged.
        /// </summary>
        public int GetEquipmentSlotIndex()
        {
            if (!IsInEquipment())
            {
                Logger.Error($"{nameof(GemstoneData)}.{nameof(GetEquipmentSlotIndex)} no equipment");
                return 0;
            }

            if (HasEquipmentSlotId())
            {
                return GetEquipmentSlotId();
            }

            Logger.Error("GetEquipmentSlotIndexForGemstone no primary equipment slot id");

            return 0;
        }

        /// <summary>
        /// Picks one of three forms: a unit's equipped item slot when a unit is set, a storage
        /// item's slot when only equipment is set, else the gem's own storage index.
        /// </summary>
        public GemstonePlacement GetPlacement()
        {
            if (Unit != null)
            {
                // Reads Equipment.Description, so an item with a unit is expected to have
                // equipment too.
                var itemSlot = new GemstonePlacement.Types.EquippedItemSlot(Unit.Id, Equipment.Description.Type, GetEquipmentSlotIndex());
                return new GemstonePlacement(null, itemSlot, null);
            }
            
            if (IsInEquipment())
            {
                var itemSlot = new GemstonePlacement.Types.StorageItemSlot((int)Equipment.Index, GetEquipmentSlotIndex());
                return new GemstonePlacement(null, null, itemSlot);
            }
            else
            {
                return new GemstonePlacement((int) Gemstone.Index, null, null);
            }
        }
        
        /// <summary>
        /// Lets the screen hosting the items tune behaviour per gem; each method receives the item
        /// that asks.
        /// </summary>
        public interface IActiveStateChecker
        {
            void RefreshBeforeRender(GemstoneData gem);
            bool ShouldRenderTransparent(GemstoneData gem);
            bool IsDraggable(GemstoneData gem);
            bool ShouldAddUseButton(GemstoneData gem);
            bool ShouldShowSimpleTooltipOnClick(GemstoneData gem);
            string GetLocalizedSimpleTooltipText(GemstoneData gem);
        }
        
        public enum StateType
        {
            Invalid,
            Active,
            Selected
        }
    }
}

/*
 * Data for a stack of gem dust in the gemstone room. A click shows a tooltip with Info, plus
 * Remove in the Selected state or Use in the Active state. An optional IStateChecker gates Use,
 * Remove, dragging and transparency; without one, the dust is usable, draggable and opaque. The
 * Use, Remove and drag actions reach listeners through the events of the generic base class.
 */
using Sh.Settings;
using Sh.Storage;
using Sh.UnityUI.Dialogs.Gemstones.ItemInfo;
using Sh.UnityUI.Dialogs.Gemstones.Tooltip;
using Sh.UnityUI.GuiSystem;
using GemDustStateType = Sh.UnityUI.Dialogs.Gemstones.GemDustData.StateType;

namespace Sh.UnityUI.Dialogs.Gemstones
{
    public class GemDustData : GemDragItemDataWithEvents<GemDustData>
    {
        /// <summary>
        /// Lets the owning screen decide, item by item, whether the dust looks dimmed and whether
        /// it can be used or dragged.
        /// </summary>
        public interface IStateChecker
        {
            bool ShouldRenderTransparent();

            bool CanUseAndDrag();
        }
        
        public enum StateType
        {
			Default,
			Active,
			Selected,
        }
        
        public GemDustData(StoredResourceItem gemDust)
        {
            GemDust = gemDust;
        }

        public GemDustData(ResourceType type, int count)
        {
            GemDust = new StoredResourceItem(type, count);
        }

        public StateType              State             { get; set; }
        public StoredResourceItem     GemDust           { get; private set; }

        private void OnInfoClick()
        {
            var gemDialog = Main.Instance.GuiManager.ShowDialog<GemItemInfoDialog>();
            // The dialog gets a new GemDustData on the same stored item, with no state or checker
            // set, so it shows the dust in the Default state.
            gemDialog.Init(new GemDustData(GemDust), Dialogs.ShareToChat.ShareToChatDialogButtons.All);

            if (State == GemDustStateType.Active && CanUseAndDragByStateChecker())
            {
                gemDialog.AddUseButton(OnUseClick);
            }
        }

        internal override int Count()
        {
            return GemDust.Count;
        }

        internal override void OnClick(GemDragItemView dragItem)
        {
            GemstoneRoomTooltip tooltip = Main.Instance.GuiManager.ShowTooltip<GemstoneRoomTooltip>(dragItem.GetComponentInParent<GuiBase>(), dragItem.transform.position);
            tooltip.AddButton(GemstoneRoomTooltip.ButtonType.Info, OnInfoClick);

            // Use and Remove also need the checker's permission. The Default state, or a refusing
            // checker, leaves only Info.
            if (State == GemDustStateType.Selected && CanUseAndDragByStateChecker())
            {
                tooltip.AddButton(GemstoneRoomTooltip.ButtonType.Remove, OnRemoveClick);
            }
            else if (State == GemDustStateType.Active && CanUseAndDragByStateChecker())
            {
                tooltip.AddButton(GemstoneRoomTooltip.ButtonType.Use, OnUseClick);
            }
        }

        private GemDustData.IStateChecker _stateChecker;

        public bool ShouldRenderTransparent()
        {
            if (_stateChecker != null)
            {
                return _stateChecker.ShouldRenderTransparent();
            }

            return false;
        }

        /// <summary>
        /// Dragging is allowed exactly when use is allowed. GemDustView.IsDraggable reads this.
        /// </summary>
        public bool IsDraggable()
        {
            return CanUseAndDragByStateChecker();
        }

        private bool CanUseAndDragByStateChecker()
        {
            if (_stateChecker != null)
            {
                return _stateChecker.CanUseAndDrag();
            }

            return true;
        }

        public void SetStateChecker(IStateChecker value)
        {
            _stateChecker = value;
        }
    }
}

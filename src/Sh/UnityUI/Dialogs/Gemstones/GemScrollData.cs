/*
 * Data for a gem scroll in the gemstone room. It works like GemDustData but has no state checker,
 * so only State decides which actions are offered. A click shows a tooltip with Info, plus Remove
 * when Selected or Use when Active. Use and Remove reach listeners through the typed events of the
 * base class.
 */
using Sh.Settings;
using Sh.Storage;
using Sh.UnityUI.Dialogs.Gemstones.ItemInfo;
using Sh.UnityUI.Dialogs.Gemstones.Tooltip;
using Sh.UnityUI.GuiSystem;
using GemScrollStateType = Sh.UnityUI.Dialogs.Gemstones.GemScrollData.StateType;

namespace Sh.UnityUI.Dialogs.Gemstones
{
    public class GemScrollData : GemDragItemDataWithEvents<GemScrollData>
    {
        public enum StateType
        {
			Default,
			Active,
			Selected,
        }
        
		public GemScrollData(StoredResourceItem gemDust)
        {
            GemScroll = gemDust;
        }

        public GemScrollData(ResourceType type, int count)
        {
            GemScroll = new StoredResourceItem(type, count);
        }

        public StateType              State             { get; set; }
        public StoredResourceItem     GemScroll         { get; private set; }

        private void OnInfoClick()
        {
            var gemDialog = Main.Instance.GuiManager.ShowDialog<GemItemInfoDialog>();
            // The dialog gets a new GemScrollData on the same stored item, left in the Default
            // state. The Use button is added only while this item is Active.
            gemDialog.Init(new GemScrollData(GemScroll), Dialogs.ShareToChat.ShareToChatDialogButtons.All);

            if(State == GemScrollStateType.Active)
            {
                gemDialog.AddUseButton(OnUseClick);
            }
        }

        internal override int Count()
        {
            return GemScroll.Count;
        }

        internal override void OnClick(GemDragItemView dragItem)
        {
            GemstoneRoomTooltip tooltip = Main.Instance.GuiManager.ShowTooltip<GemstoneRoomTooltip>(dragItem.GetComponentInParent<GuiBase>(), dragItem.transform.position);
            tooltip.AddButton(GemstoneRoomTooltip.ButtonType.Info, OnInfoClick);

            // The Default state gets only Info.
            if (State == GemScrollStateType.Selected)
            {
                tooltip.AddButton(GemstoneRoomTooltip.ButtonType.Remove, OnRemoveClick);
            }
            else if(State == GemScrollStateType.Active)
            {
                tooltip.AddButton(GemstoneRoomTooltip.ButtonType.Use, OnUseClick);
            }
        }
    }
}

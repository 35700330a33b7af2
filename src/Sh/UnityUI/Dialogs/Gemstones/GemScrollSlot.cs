/*
 * A drop slot that holds one selected gem scroll. It accepts a gem-scroll drag onto itself only
 * when that scroll is not already selected. The choice is left to OnDropGemScroll listeners, which
 * can then call SetGemScroll. While a scroll is held, the slot listens for that scroll's removal
 * and passes it on through OnRemoveGemScroll. Clicking the empty slot shows a hint tooltip.
 */
using System;
using Sh.UI;
using Sh.UnityUI.Dialogs.Components;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Gemstones
{
    public class GemScrollSlot : DragItemBase
    {
        [SerializeField] GemDragItem _item;

        GemScrollData _data;
        public GemScrollData Data => _data;

        public event Action<GemDragItemData> OnDropGemScroll;
        public event Action<GemDragItemData> OnRemoveGemScroll;

        void Start()
        {
            SetDropAction(DropGemStoneInSlot);
        }

        /// <summary>
        /// Marks the new scroll as Selected and subscribes to its removal. Passing null empties the
        /// slot and hides the item.
        /// </summary>
        internal void SetGemScroll(GemScrollData data)
        {
            // The scroll it replaces, or clears, no longer reaches this slot.
            if (_data != null)
                _data.OnRemove -= OnRemoveGemSlot;
            _data = data;

            _item.gameObject.SetActive(Data != null);

            if (_data != null)
            {
                _data.State = GemScrollData.StateType.Selected;
                _data.OnRemove += OnRemoveGemSlot;

                _item.gameObject.SetActive(true);
                _item.Init(Data);
            }
        }

        private bool DropGemStoneInSlot(DragItemBase dragGemScroll, DragItemBase itemBase)
        {
            var item = dragGemScroll as GemDragItem;
            // Only the GemScroll kind of gem drag item is handled. Anything else is refused.
            if (item == null ||item.Type != GemDragItem.GemDragItemType.GemScroll)
                return false;

            // The drop must land on this slot itself, and a scroll that is already Selected is
            // refused. The drop also counts as handled only when someone listens for it.
            if (itemBase == this && item.GemScrollView.ScrollData.State != GemScrollData.StateType.Selected && OnDropGemScroll != null)
            {
                OnDropGemScroll(item.GemScrollView.ScrollData);
                return true;
            }

            return false;
        }

        void OnRemoveGemSlot(GemDragItemData data)
        {
            var gemScrollData = (GemScrollData)data;
            _data.OnRemove -= OnRemoveGemSlot;
            OnRemoveGemScroll?.Invoke(gemScrollData);
        }
        
        /// <summary>
        /// The tooltip is shown only for an empty slot. The offset of half the slot's width, scaled
        /// by the main canvas scale factor, places it beside the slot with its arrow pointing left
        /// toward it.
        /// </summary>
        public void OnClick()
        {
            if (Data != null)
                return;
            
            var selfRt = (RectTransform) transform;
            Vector3 tooltipPosition = selfRt.position;
            tooltipPosition.x += UIUtils.MainCanvas.scaleFactor * selfRt.rect.width / 2;

            var tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(GetComponentInParent<GuiBase>(), tooltipPosition);
            tooltip.Init(Localization.Get("LID.ModificationGemstones.GemstoneScrollSlotTooltip"), SimpleTooltip.ArrowPointing.Left, SimpleTooltip.Background.Transparent);
        }
    }
}

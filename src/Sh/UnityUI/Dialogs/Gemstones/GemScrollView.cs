/*
 * Shows one gem scroll in the gem views: its icon, its count when above one, and a background
 * decorated for its rarity. Init expects GemScrollData and reads it straight after the cast, so it
 * must run before anything else. Dragging starts by handing the same data to the drag item, whose
 * copy hides the counter.
 */
using System;
using Sh.Rewards;
using Sh.UnityUI.Dialogs.Components;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Gemstones
{
    public class GemScrollView : GemDragItemView
    {
        public GemScrollData ScrollData { get; private set; }

        [SerializeField] Text _countText;
        [SerializeField] GameObject _countObject;
        [SerializeField] Image _background;
        [SerializeField] Image _gemScrollIcon;
        
        SlotVisualOptions _options;
        
        internal override void Init(GemDragItemData data)
        {
            base.Init(data);
            ScrollData = data as GemScrollData;
            _countText.text = StringUtils.FormatInt(ScrollData.GemScroll.Count);
            // A single scroll shows no counter. Only counts of 2 or more show the number.
            _countObject.SetActive(ScrollData.GemScroll.Count > 1);
            ScrollData.GemScroll.GetIconApplier().Apply(_gemScrollIcon);
            _gemScrollIcon.preserveAspect = true;
            
            _options = SlotVisualOptions.GemstoneFactory;

            SlotBackgroundDecorator.Decorate(new SlotDecorateElements(_background, null, null), _options, ScrollData.GemScroll.GetRarity());
        }

        internal override GemDragItem.GemDragItemType Type() => GemDragItem.GemDragItemType.GemScroll;

        internal override bool IsDraggable() => true;

        /// <summary>
        /// The dragged copy carries the same data but no counter.
        /// </summary>
        internal override void OnBeginDrag(GemDragItem dragItem)
        {
            base.OnBeginDrag(dragItem);
            dragItem.Init(ScrollData);
            dragItem.GemScrollView.HideCounter();
        }

        internal void HideCounter()
        {
            _countObject.SetActive(false);
        }

        /// <summary>
        /// Builds on the options set in Init, so it needs Init first. It switches to the non-convex
        /// back with emboss and redecorates for the same rarity.
        /// </summary>
        public void SetReceivedBackground(bool addEmbossBorder)
        {
            _options = _options.SetBackResource(SlotBackResource.NonConvex).SetFlag(SlotFlags.WITH_EMBOSS, true);
            SlotBackgroundDecorator.Decorate(new SlotDecorateElements(_background, null, null), _options, ScrollData.GemScroll.GetRarity());
        }
    }
}

/*
 * Draws a gem dust stack: a count badge shown only above one, the icon, a rarity-based background,
 * and an alpha dimmed when the data asks for it. When a drag starts, it fills the dragged copy
 * with the same data and hides the copy's count. SetReceivedBackground redraws the background with
 * other options.
 */
using Sh.Settings;
using Sh.UnityUI.Dialogs.Components;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Gemstones
{
    public class GemDustView : GemDragItemView
    {
        [SerializeField]
        private Text            _countText;

        [SerializeField]
        private GameObject      _countObject;

        [SerializeField]
        private Image           _background;

        [SerializeField]
        private Image           _gemDustIcon;

        private CanvasGroup     _canvasGroup;
        private SlotVisualOptions _options;

        public GemDustData DustData { get; private set; }

        private Storage.StoredResourceItem GemDust { get { return DustData.GemDust; } }

        /// <summary>
        /// The CanvasGroup is fetched or added only once. One added here has raycast blocking
        /// turned off, so dimming the item does not make it swallow pointer events.
        /// </summary>
        private CanvasGroup GetCanvasGroup()
        {
            if(_canvasGroup == null)
            {
                _canvasGroup = GetComponent<CanvasGroup>();
                if(_canvasGroup == null)
                {
                    _canvasGroup = gameObject.AddComponent<CanvasGroup>();
                    _canvasGroup.blocksRaycasts = false;
                }
            }

            return _canvasGroup;
        }

        internal override void Init(GemDragItemData data)
        {
            base.Init(data);

            // Init expects GemDustData. The GemDust property and the lines below read through
            // DustData.
            DustData = data as GemDustData;

            _countText.text = StringUtils.FormatInt(GemDust.Count);
            // A count of 1 hides the badge; a count of 2 shows "2".
            _countObject.SetActive(GemDust.Count > 1);

            GemDust.GetIconApplier().Apply(_gemDustIcon);

            _gemDustIcon.preserveAspect = true;

            // Options are kept so SetReceivedBackground can change them and redraw the background.
            _options = SlotVisualOptions.GemstoneFactory;
            SlotBackgroundDecorator.Decorate(new SlotDecorateElements(_background, null, null), _options, GemDust.GetRarity());

            GetCanvasGroup().alpha = DustData.ShouldRenderTransparent() ? InactiveStateAlpha : ActiveStateAlpha;
        }

        internal override GemDragItem.GemDragItemType Type()
        {
            return GemDragItem.GemDragItemType.GemDust;
        }

        internal override bool IsDraggable()
        {
            return DustData.IsDraggable();
        }

        internal override void OnBeginDrag(GemDragItem dragItem)
        {
            base.OnBeginDrag(dragItem);

            // dragItem is the dragged copy. Its Init selects the GemDustView that
            // CreateDraggedItem pointed at the copy's child, and that view's counter is then
            // hidden.
            dragItem.Init(DustData);
            dragItem.GemDustView.HideCounter();
        }

        private void HideCounter()
        {
            _countObject.SetActive(false);
        }

        /// <summary>
        /// This works on the options and item stored by Init, so it must run after Init. It
        /// switches to the NonConvex back, sets or clears the emboss flag, and redraws with the
        /// dust's rarity.
        /// </summary>
        public void SetReceivedBackground(bool addEmbossBorder)
        {
            _options = _options.SetBackResource(SlotBackResource.NonConvex);
            _options = _options.SetFlag(SlotFlags.WITH_EMBOSS, addEmbossBorder);

            SlotBackgroundDecorator.Decorate(new SlotDecorateElements(_background, null, null), _options, GemDust.GetRarity());
        }
    }
}

/*
 * Carousel cell for one spell in squad management. It shows the spell's icon, name, level and
 * remaining count, enables dragging while copies remain, and opens an info tooltip on click. A
 * data entry with no spell renders as an empty cell that keeps only its separator.
 */
namespace Sh.UnityUI.Dialogs.Crusade.CreateSquad
{
    using Sh.UnityUI.Dialogs.SpellFactories;
    using System;
    using UnityEngine;
    using UnityEngine.UI;

    public class CrusadeSpellManagementCarouselItem : CarouselItem<CrusadeSpellManagementCarouselItemData>
    {
        [SerializeField]
        private Image _icon;
        [SerializeField]
        private RectTransform _separator;
        [SerializeField]
        private DragItemBase _dragItem;
        [SerializeField]
        private Text _level;
        [SerializeField]
        private Text _spellName;
        [SerializeField]
        private RectTransform _content;
        [SerializeField]
        private Text _counterLabel;

        /// <summary>
        /// Set through SetOwner; Init and InitEmpty both query it for the separator, so it must be
        /// assigned before either of them runs.
        /// </summary>
        private CrusadeSpellManagementCarousel _carousel;

        public override CrusadeSpellManagementCarouselItemData Data { get; protected set; }

        public void SetOwner(CrusadeSpellManagementCarousel carousel)
        {
            this._carousel = carousel;
        }

        public override void Init(CrusadeSpellManagementCarouselItemData data)
        {
            this.Data = data;
            if (this.Data.Spell == null)
            {
                InitEmpty();
                return;
            }
            _content.gameObject.SetActive(true);
            _icon.sprite = Main.Instance.ResourcesManager.Icons.Get(data.Spell.Icon);
            _dragItem.SetDropAction(this.Data.DropAction);
            // A count of 2 shows x2; at 0 the label shows x0 and the drag item is disabled, so no
            // more copies can be dragged out.
            _counterLabel.text = string.Format("x{0}", this.Data.Count);
            _dragItem.enabled = this.Data.Count > 0;
            ShowSeparator(_carousel.IsShowSeparatorNeeded(this.Data));
            _spellName.text = Localization.Get(this.Data.Spell.Name);
            _level.text = Localization.Get("LID.Crusade.CreateSquad.SpellLevel", this.Data.Grade);
        }

        private void InitEmpty()
        {
            _content.gameObject.SetActive(false);
            ShowSeparator(_carousel.IsShowSeparatorNeeded(this.Data));
        }

        public void ShowSeparator(bool show)
        {
            _separator.gameObject.SetActive(show);
        }

        public override void Clear()
        {

        }

        public void OnClick()
        {
            // Empty cells open no tooltip.
            if (this.Data.Spell == null) return;

            var topBuilding = GetComponentInParent<GuiBase>();
            // The tooltip is shown on the nearest parent GuiBase and centred on that GuiBase's
            // RectTransform.
            SpellFactoryInfoTooltip tooltip = Main.Instance.GuiManager.ShowTooltip<SpellFactoryInfoTooltip>(topBuilding, UnityEngine.Vector3.zero);
            tooltip.InitAsInfo(this.Data.Spell, this.Data.Grade, false);
            tooltip.ShowInCenter(topBuilding.GetComponent<UnityEngine.RectTransform>());
        }
    }
}

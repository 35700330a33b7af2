/*
 * Carousel cell for one squad spell slot: shows the spell's icon and name, or an empty label when
 * no spell is set, and opens an info tooltip on click.
 */
namespace Sh.UnityUI.Dialogs.Crusade.CreateSquad
{
    using Sh.UnityUI.Dialogs.SpellFactories;
    using UnityEngine;
    using UnityEngine.UI;

    public class CrusadeSpellsCarouselItem : CarouselItem<CrusadeSpellsCarouselItemData>
    {
        [SerializeField]
        private Image _icon;
        [SerializeField]
        private Text _name;
        [SerializeField]
        private Text _emptyLabel;
        [SerializeField]
        private DragItemBase _dragItem;

        public override CrusadeSpellsCarouselItemData Data { get; protected set; }

        public override void Init(CrusadeSpellsCarouselItemData data)
        {
            this.Data = data;

            bool isEmpty = data.IsEmpty();

            _icon.gameObject.SetActive(!isEmpty);
            _name.gameObject.SetActive(!isEmpty);
            _emptyLabel.gameObject.SetActive(isEmpty);

            // Runs before the emptiness check, so empty slots also get the drop action.
            _dragItem.SetDropAction(this.Data.DropAction);

            if (!isEmpty)
            {
                _icon.sprite = Main.Instance.ResourcesManager.Icons.Get(data.Spell.Icon);
                _name.text = Localization.Get(this.Data.Spell.Name);
            }
        }

        public override void Clear()
        {

        }

        public void OnClick()
        {
            // Empty slots open no tooltip; otherwise the tooltip is centred on the nearest parent
            // GuiBase, and InitAsInfo gets true as its last argument where the management cell
            // passes false.
            if (this.Data.Spell == null) return;

            var topBuilding = GetComponentInParent<GuiBase>();
            SpellFactoryInfoTooltip tooltip = Main.Instance.GuiManager.ShowTooltip<SpellFactoryInfoTooltip>(topBuilding, UnityEngine.Vector3.zero);
            tooltip.InitAsInfo(this.Data.Spell, this.Data.Grade, true);
            tooltip.ShowInCenter(topBuilding.GetComponent<UnityEngine.RectTransform>());
        }
    }
}

/*
 * Shows one stored craft piece inside a carousel. Init fills the rarity-tinted background, the
 * icon and the count label, and resets the selection and marker overlays to hidden. SetChecked and
 * SetMarked toggle those overlays afterwards. A click reaches OnClick, which passes this item to
 * the handler set by InitOnClickHandler; with no handler set, a click does nothing.
 */
namespace Sh.UnityUI.Craft
{
    using Sh.Storage;
    using Sh.Utils;
    using UnityEngine;
    using UnityEngine.UI;

    public class AdditionalCraftPieceCarouselItem : CarouselItem<StoredCraftPiece>
    {
        [SerializeField]
        private Image _background;

        [SerializeField]
        private Image _icon;

        [SerializeField]
        private Text _count;

        [SerializeField]
        private bool _showCount = true;

        [SerializeField]
        private Image _selection;

        [SerializeField]
        private Image _marker;

        public override StoredCraftPiece Data { get; protected set; }

        private SelectAdditionalCraftPieceDialog.OnAdditionalCraftPieceClickedDelegate _onClicked;

        public RectTransform Rect { get; private set; }

        /// <summary>
        /// Rect is cached here, so it stays null until Unity has called Awake on this object.
        /// </summary>
        protected void Awake()
        {
            Rect = GetComponent<RectTransform>();
        }

        public override void Init(StoredCraftPiece data)
        {
            Data = data;

            _background.color = Main.Instance.SpriteStorages.BackgroundSlots.GetColor(BackgroundSlotGenerator.Type.Reward, Data.GetRarity());
            _icon.sprite = Main.Instance.ResourcesManager.Icons.Get(Data.GetIcon());

            // The label shows only when _showCount is on and there is more than one piece: Count 1
            // hides it, Count 5 shows x and the formatted 5. The text is set in both cases.
            _count.gameObject.SetActive(_showCount && Data.Count > 1);
            _count.text = string.Format("x{0}", StringUtils.FormatInt(Data.Count));
            _selection.gameObject.SetActive(false);
            _marker.gameObject.SetActive(false);
        }

        public void InitOnClickHandler(SelectAdditionalCraftPieceDialog.OnAdditionalCraftPieceClickedDelegate onClicked)
        {
            _onClicked = onClicked;
        }

        public void SetChecked(bool isChecked)
        {
            _selection.gameObject.SetActive(isChecked);
        }

        public void SetMarked(bool isMarked)
        {
            _marker.gameObject.SetActive(isMarked);
        }

        public void OnClick()
        {
            if (_onClicked != null)
                _onClicked(this);
        }

        public override void Clear()
        {
        }

        protected void OnDestroy()
        {
        }
    }
}

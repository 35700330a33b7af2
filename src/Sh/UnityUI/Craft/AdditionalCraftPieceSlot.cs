/*
 * Shows either a chosen additional craft piece or an empty placeholder in one slot. Init stores
 * the piece, switches to the normal background tinted by the piece's rarity and shows its icon.
 * InitEmpty sets the piece to null, switches to the empty background in plain white and shows the
 * placeholder instead of the icon.
 */
namespace Sh.UnityUI.Craft
{
    using Sh.Storage;
    using UnityEngine;
    using UnityEngine.UI;

    public class AdditionalCraftPieceSlot : MonoBehaviour
    {
        public StoredCraftPiece AdditionalCraftPiece { get; private set; }

        [SerializeField]
        private Sprite _backgroundEmpty;

        [SerializeField]
        private Sprite _backgroundNormal;

        [SerializeField]
        private Image _background;

        [SerializeField]
        private Image _icon;

        [SerializeField]
        private Image _empty;

        public void Init(StoredCraftPiece craftPiece)
        {
            AdditionalCraftPiece = craftPiece;

            _background.sprite = _backgroundNormal;
            _background.color = Main.Instance.SpriteStorages.BackgroundSlots.GetColor(
                BackgroundSlotGenerator.Type.Reward,
                craftPiece.GetRarity());

            _empty.gameObject.SetActive(false);
            _icon.gameObject.SetActive(true);
            // The icon sprite is set only here; InitEmpty hides the icon but leaves its old sprite
            // in place.
            _icon.sprite = Main.Instance.ResourcesManager.Icons.Get(craftPiece.GetIcon());
        }

        public void InitEmpty()
        {
            AdditionalCraftPiece = null;
            _background.sprite = _backgroundEmpty;
            _background.color = Color.white;
            
            _icon.gameObject.SetActive(false);
            _empty.gameObject.SetActive(true);
        }
    }
}

/*
 * Info dialog for a craft piece. From the piece's settings it fills the name, an optional short
 * description, an obtain hint, an optional ability description and the rarity-tinted slot and
 * label, then hides the button row and custom content. The stored-piece overloads pass the piece's
 * description to the settings overload. The shop overload builds on that and then reveals the buy
 * button and a count. Awake creates the buy button inside its holder and hides the count, so
 * GetPurchaseButton returns a ready button.
 */
using UnityEngine;
using UnityEngine.UI;
using Sh.Utils;

namespace Sh.UnityUI
{
    public class CraftPieceInfoDialog : BaseDialog, IPurchaseInfoDialog, IDialogWithBottomContent
    {
        [SerializeField] private Image _craftPieceSlotBackgroundImage;
        [SerializeField] private Image _craftPieceSlotIconImage;
        [SerializeField] private Image _craftPieceRarityImage;
        [SerializeField] private Text _craftPieceRarityDescriptionLabel;
        [SerializeField] private Text _craftPieceName;
        [SerializeField] private Text _craftPieceShortDescription;
        [SerializeField] private Text _craftPieceDescription;
        
        [SerializeField] private AbilityDescription _craftPieceAbilityDescription;

        [SerializeField] private RectTransform _buttonsTransform;
        [SerializeField] private Button _disenchantButton;

        [SerializeField] private RectTransform _buyButtonHolder;
        [SerializeField] private GameObject _countHolder;
        [SerializeField] private Text _countLabel;

        [SerializeField] private RectTransform _customContentHolder;

        private BuyShopGoodEntityButton _buyButton;

        protected void Awake()
        {
            _buyButton = Main.Instance.GuiFactory.CreateGuiInParent<BuyShopGoodEntityButton>(_buyButtonHolder);
            _countHolder.SetActive(false);
        }

        public void Init(Storage.StoredCraftPiece craftPiece)
        {
            Init(craftPiece.Description);
        }
        
        public void InitWithoutButtons(Storage.StoredCraftPiece craftPiece)
        {
            Init(craftPiece.Description);
        }

        public void Init(Settings.CraftPiece craftPiece)
        {
            _craftPieceName.text = Localization.Get(craftPiece.Name);
            // A null or empty short description hides its label instead of showing it.
            if (!string.IsNullOrEmpty(craftPiece.ShortDescription))
            {
                _craftPieceShortDescription.text = Localization.Get(craftPiece.ShortDescription);
            }
            else
            {
                _craftPieceShortDescription.gameObject.SetActive(false);
            }

            // Only whether HowToGetDescription is set is checked; the text shown is always the
            // same localized key, not the field's value.
            if (!string.IsNullOrEmpty(craftPiece.HowToGetDescription))
            {
                _craftPieceDescription.text = Localization.Get("LID.Piece.GetDescr.Uncompleted");
            }
            else
            {
                _craftPieceDescription.gameObject.SetActive(false);
            }

            // The ability is looked up only when an id is present; otherwise null goes to
            // AbilityHasDescription, and the ability block hides whenever it reports false.
            var ability = craftPiece.HasAdditionalAbilityId ? DataHelper.AbilityData.GetAbilityById(craftPiece.AdditionalAbilityId) : null;
            if (AbilityDescription.AbilityHasDescription(ability))
            {
                _craftPieceAbilityDescription.InitWithAbility(ability);
            }
            else
            {
                _craftPieceAbilityDescription.gameObject.SetActive(false);                
            }

            // Rarity indexes three color tables: the inventory color for the slot background, the
            // reward-slot color for the rarity badge and the text-on-dark color for the label.
            _craftPieceSlotBackgroundImage.color = RarityColors.InventoryItem[craftPiece.Rarity];
            _craftPieceSlotIconImage.sprite = Main.Instance.ResourcesManager.Icons.Get(craftPiece.Icon);
            _craftPieceSlotIconImage.SetNativeSize();
            _craftPieceRarityImage.color = RarityColors.RewardSlot[craftPiece.Rarity];
            _craftPieceRarityDescriptionLabel.text = ChestRewardEquipment.GetLocalizedEquipmentDescription(craftPiece.Rarity);
            _craftPieceRarityDescriptionLabel.color = RarityColors.TextOnDarkBg[craftPiece.Rarity];
            
            // Buttons and custom content start hidden; the shop overload and SetCustomContent turn
            // their parts back on afterwards.
            _buttonsTransform.gameObject.SetActive(false);
            _customContentHolder.gameObject.SetActive(false);
        }

        public void OnDisenchantClicked()
        {
            
        }

        public void Init(CraftPieceGoodEntity shopGoodEntity)
        {
            // The candidate piece fills the shared fields first, which hides the button row. The
            // holder's parent is then shown again with disenchant hidden, leaving only buy and
            // count.
            Init(shopGoodEntity.GetStoredCraftPieceCandidate());
            _buyButtonHolder.transform.parent.gameObject.SetActive(true);
            _disenchantButton.gameObject.SetActive(false);
            _buyButtonHolder.gameObject.SetActive(true);
            _countHolder.gameObject.SetActive(true);
            // A count of 3 is shown as "x3".
            _countLabel.text = string.Format("x{0}", shopGoodEntity.GetCount());
        }

        public BuyShopGoodEntityButton GetPurchaseButton()
        {
            return _buyButton;
        }

        public void HideOnPurchase()
        {
            Hide(true);
        }

        public void SetCustomContent(Transform content)
        {
            _customContentHolder.gameObject.SetActive(true);
            // Passing false keeps the content's local layout instead of its world position, so it
            // sits inside the holder as laid out.
            content.SetParent(_customContentHolder, false);
        }
    }
}

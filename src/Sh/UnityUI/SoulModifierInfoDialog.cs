/*
 * Info dialog for a soul modifier offer. It fills the name, count and description from the offer,
 * then shows exactly one of three elements: a purchased label, an unavailable label or the buy
 * button holder. The buy button is created once in Awake inside its holder and exposed through
 * GetPurchaseButton; Init does not configure the purchase itself.
 */
#region Using Directives

using UnityEngine;
using UnityEngine.UI;

#endregion

namespace Sh.UnityUI
{
    public class SoulModifierInfoDialog : BaseDialog, IPurchaseInfoDialog, IDialogWithBottomContent
    {
        #region Fields
        
        [SerializeField]
        private Text _soulModifierNameLabel;

        [SerializeField]
        private Text _soulModifierCountLabel;

        [SerializeField]
        private Text _soulModifierDescriptionLabel;

        [SerializeField]
        private Text _purchasedLabel;

        [SerializeField]
        private RectTransform _buyButtonHolder;

        [SerializeField]
        private Text _unavailableLebel;

        private BuyShopGoodEntityButton _buyButton;

        #endregion

        #region Methods

        protected void Awake()
        {
            // Created once per dialog instance; Init only toggles the holder, so the same button
            // is reused across calls.
            _buyButton = Main.Instance.GuiFactory.CreateGuiInParent<BuyShopGoodEntityButton>(_buyButtonHolder);
        }

        #endregion

        #region Public Methods
        
        public void Init(SoulModifierGoodEntity shopGoodEntity)
        {
            _soulModifierNameLabel.text = shopGoodEntity.GetName();
            _soulModifierCountLabel.text = string.Format("x{0}", shopGoodEntity.GetSoulModifierFormatedString());
            // The formatted count is inserted into the localized text wrapped in a color tag.
            _soulModifierDescriptionLabel.text = Localization.Get(
                "LID.Portal.Soul.Modifier.Description",
                string.Format("<color=#FFFC35FF>{0}</color>", shopGoodEntity.GetSoulModifierFormatedString()));

            // An already active modifier takes precedence over portal availability; the buy button
            // is shown only when the modifier is inactive and battles are available.
            if (shopGoodEntity.IsActiveSoulModifier())
            {
                _purchasedLabel.gameObject.SetActive(true);
                _unavailableLebel.gameObject.SetActive(false);
                _buyButtonHolder.gameObject.SetActive(false);
            }
            else if (!Main.Instance.Session.TravelMap.Portal.IsBattlesAvailable())
            {
                _purchasedLabel.gameObject.SetActive(false);
                _unavailableLebel.gameObject.SetActive(true);
                _buyButtonHolder.gameObject.SetActive(false);
            }
            else
            {
                _purchasedLabel.gameObject.SetActive(false);
                _unavailableLebel.gameObject.SetActive(false);
                _buyButtonHolder.gameObject.SetActive(true);
            }
        }

        public BuyShopGoodEntityButton GetPurchaseButton()
        {
            return _buyButton;
        }

        public void HideOnPurchase()
        {
            // Passes true, so the dialog hides immediately rather than through an animated hide.
            Hide(true);
        }

        public void SetCustomContent(Transform content)
        {
            Sh.Utils.Log.Logger.Warning("SoulModifierInfoDialog.SetCustomContent is not implemented");
        }

        #endregion
    }
}

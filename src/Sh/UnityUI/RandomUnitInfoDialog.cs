/*
 * Dialog describing a random-unit shop good: its name, an asynchronously loaded icon, the possible
 * potential range, a description and a buy button. Awake creates the button inside its holder
 * before Init runs, and GetPurchaseButton and HideOnPurchase let purchase code reach that button
 * and close the dialog.
 */
using Sh.ResourceLoading.Icons;
using Sh.Settings;
using Sh.UI.Helpers;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI {
    public class RandomUnitInfoDialog : BaseDialog, IPurchaseInfoDialog, IDialogWithBottomContent
    {
        [SerializeField]
        private Text _unitNameLabel;
        [SerializeField]
        private Image _unitImage;
        [SerializeField]
        private Text _potentialRangeLabel;
        [SerializeField]
        private Text _unitDescription;
        [SerializeField]
        private RectTransform _buyButtonHolder;

        private BuyShopGoodEntityButton _buyButton;

        protected void Awake()
        {
            // The button is created once per dialog instance, so repeated Init calls reuse it.
            _buyButton = Main.Instance.GuiFactory.CreateGuiInParent<BuyShopGoodEntityButton>(_buyButtonHolder);
        }

        public void Init(RandomRewardGoodEntity shopGoodEntity)
        {
            _unitNameLabel.text = shopGoodEntity.GetName();

            // An existing loader on the object is reused, and one is added only if none is
            // present.
            RawIconLoader iconLoader = GetComponent<RawIconLoader>() ?? gameObject.AddComponent<RawIconLoader>();
            // The image stays hidden until the load callback turns it on, so no stale or empty
            // sprite flashes.
            _unitImage.gameObject.SetActive(false);
            iconLoader.Load(_unitImage, () => {
                    _unitImage.preserveAspect = true;
                    _unitImage.gameObject.SetActive(true);
                }, shopGoodEntity.GetIcon());

            var goodType = shopGoodEntity.As<RandomUnitGood>();
            IntRange range = goodType.GetPotentialRange();
            // A range of 3 to 5 shows "3-5", while 4 to 4 shows just "4", both wrapped in a color
            // tag.
            string unitType = range.Min == range.Max ?
                $"<color=#FFFB33FF>{range.Max}</color>" :
                $"<color=#FFFB33FF>{range.Min}-{range.Max}</color>";

            _potentialRangeLabel.text = Localization.Get("LID.Random.Unit.Potential", unitType);
            _unitDescription.text = shopGoodEntity.GetDescription();
            // Goods locked for sale hide the buy button but still show their details.
            _buyButton.gameObject.SetActive(!shopGoodEntity.LockedForSale());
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
            Sh.Utils.Log.Logger.Warning("RandomUnitInfoDialog.SetCustomContent is not implemented");
        }
    }
}

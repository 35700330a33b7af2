/*
 * Builds a premium info dialog for one premium id. Init spawns a feature row for each description,
 * up to five, and hides the custom-content slot. A caller may then put its own content in that
 * slot, which also hides the more-info button content. It may instead disable the bottom button,
 * so that a click only shows a localized message. Otherwise the more-info click finds the shop
 * good for the stored premium id and opens the premium shop dialog with it.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using Sh.Shop.ShopGoods;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs.Premium
{
    public class PremiumInfoDialog : BaseDialog, IDialogWithBottomContent
    {
        [SerializeField] private PremiumFeatureDescriptionContent _contentPrefab;
        [SerializeField] private RectTransform _contentsContainer;
        [SerializeField] private GameObject _moreInfoButtonContent;
        [SerializeField] private Text _advantagesTitle;
        [SerializeField] private RectTransform _customContentHolder;
        
        private int _premiumId;
        private static readonly int maxDescriptionsCount = 5;
        private string _onClickDisableMessage;

        public void Init(int premiumId) {
            _premiumId = premiumId;

            // Counts from 1 and breaks once the count passes maxDescriptionsCount: after the fifth
            // row it becomes 6, so at most five rows are created.
            int descriptionIndex = 1;
            PremiumAccount premiumAccount = DataHelper.GetPremiumAccount(_premiumId);
            foreach (PremiumFeatureDescription description in premiumAccount.DescriptionsList)
            {
                PremiumFeatureDescriptionContent instantiate = Instantiate(
                    _contentPrefab);

                instantiate.Init(description);
                // Passing false keeps the prefab's local layout values instead of preserving its
                // world position under the new parent.
                instantiate.transform.SetParent(_contentsContainer, false);
                descriptionIndex++;

                if (descriptionIndex > maxDescriptionsCount)
                {
                    break;
                }
            }

            _customContentHolder.gameObject.SetActive(false);
        }

        public void OnMoreButtonClick() {
            // A non-empty message set by DisableBottomButton takes priority over opening the shop.
            if (!string.IsNullOrEmpty(_onClickDisableMessage))
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get(_onClickDisableMessage));
                return;
            }

            IList<IShopGoodEntity> goodsCollection = DataHelper.Shop.GetGoodsByType(ShopGoodContentType.Premium);
            // Only a PremiumGoodEntity whose premium id equals the one given to Init matches;
            // other goods of the Premium type are skipped.
            IShopGoodEntity targetGood = goodsCollection.FirstOrDefault(item => item is PremiumGoodEntity && (item as PremiumGoodEntity).GetPremiumId() == _premiumId);

            if (targetGood == null)
            {
                Logger.Error("Can't find premium good in shop with id " + _premiumId);
                return;
            }

            Main.Instance.GuiManager.ShowDialog<PremiumShopDialog>().Init(targetGood as PremiumGoodEntity);
        }

        public void SetCustomContent(Transform content)
        {
            _customContentHolder.gameObject.SetActive(true);
            content.SetParent(_customContentHolder.transform, false);
            _moreInfoButtonContent.SetActive(false);
        }

        public void DisableBottomButton(string onClickLocalization)
        {
            // Desaturates the parent object of the button content; clicks still reach
            // OnMoreButtonClick, which then shows the stored message.
            Desaturation.SetDesaturated(_moreInfoButtonContent.transform.parent.gameObject, true);
            _onClickDisableMessage = onClickLocalization;
        }

        public void SetAdvantagesTitleText(string localizedText)
        {
            _advantagesTitle.text = localizedText;
        }
    }
}

/*
 * Tooltip with a line of text and an optional premium button that starts a purchase of the shop's
 * premium good.
 */
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Premium
{
    public class PremiumInfoTooltip : BaseTooltip
    {
        [SerializeField] private Text _text;
        [SerializeField] private Button _button;

        public void Init(string text, bool isShowButton)
        {
            _text.text = text;
            _button.gameObject.SetActive(isShowButton);
        }

        public void OnPremiumButtonClick()
        {
            PremiumGoodEntity shopItem = DataHelper.Shop.GetPremiumShopGoodEntity();
            if (shopItem != null)
            {
                shopItem.TryPurchase();
            }

            // Hides the tooltip whether or not a premium good was found.
            Hide();
        }
        
    }
}

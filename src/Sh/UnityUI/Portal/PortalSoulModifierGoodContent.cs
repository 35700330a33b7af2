/*
 * Shop-good content for a soul modifier: it shows the multiplier as "x" plus the good's formatted
 * value and marks the good as purchased while its modifier is active. Refresh, also called at the
 * end of Init, hides the owner's price and shows the purchased label when the modifier is active.
 * Colours are the shop defaults, and the discount-image hook does nothing.
 */
using Sh.Shop.ShopGoods;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Portal
{
    public class PortalSoulModifierGoodContent : MonoBehaviour, IPortalShopGoodContent
    {
        [SerializeField] private RectTransform _rectTransform;
        [SerializeField] private Text _purchasedText;
        [SerializeField] private Text _soulModifierLabel;
        
        private PortalShopGood _owner;
        private SoulModifierGoodEntity _soulModifierGood;

        public RectTransform GetRectTransform() {
            return _rectTransform;
        }

        public void SetActive(bool active) {
            gameObject.SetActive(active);
        }
        
        public bool UseCustomColors()
        {
            return false;
        }

        public Color GetSlotBackgroundColor()
        {
            return PortalShopGood.SlotBackgroundDefaultColor;
        }

        public Color GetGlowColor()
        {
            return PortalShopGood.SlotGlowDefaultColor;
        }

        public string GetLocalizedName()
        {
            // Empty until Init has stored a good.
            return _soulModifierGood != null ? _soulModifierGood.GetName() : string.Empty;
        }

        public void Init(PortalShopGood owner, IShopGoodEntity shopGood)
        {
            _owner = owner;
            // The cast throws if the good is not a SoulModifierGoodEntity.
            _soulModifierGood = (SoulModifierGoodEntity) shopGood;
            _soulModifierLabel.text = string.Format("x{0}", _soulModifierGood.GetSoulModifierFormatedString());
            Refresh();
        }

        public void Refresh() {
            // Does nothing before Init has set both the owner and the good.
            if (_owner == null || _soulModifierGood == null)
                return;

            bool isActiveModifier = _soulModifierGood.IsActiveSoulModifier();
            if (isActiveModifier) {
                _owner.HidePrice();
            }
            
            _purchasedText.gameObject.SetActive(isActiveModifier);
        }
        
        public void CorrectOfferDiscountImage(Image discountImage, Text discountText) {
        }
    }
}

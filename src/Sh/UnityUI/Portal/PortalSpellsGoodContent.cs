/*
 * Shop-good content for a portal spell: Init stores the spell and shows its icon in a spell slot
 * with a count of 1, and the display name is the spell's localized name. Colours are the shop
 * defaults, and Refresh and the discount-image hook do nothing.
 */
using Sh.Shop.ShopGoods;
using Sh.UnityUI.Dialogs.SpellFactories;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Portal
{
    public class PortalSpellsGoodContent : MonoBehaviour, IPortalShopGoodContent
    {
        [SerializeField] private RectTransform _rectTransform;
        [SerializeField] private SpellFactoryUISlot _spellSlot;
        private Sh.Settings.PortalSpell _spell;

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
            // Needs Init first; before it, _spell is null and this throws.
            return Localization.Get(_spell.Name);
        }
        
        public void Init(PortalShopGood owner, IShopGoodEntity shopGood)
        {
            // The cast throws if the good is not a PortalSpellGoodEntity.
            PortalSpellGoodEntity spellGood = (PortalSpellGoodEntity) shopGood;
            _spell = spellGood.GetSpell();
            _spellSlot.InitAsPortalSpell(_spell.Icon, 1);
        }

        public void Refresh() {
        }
        
        public void CorrectOfferDiscountImage(Image discountImage, Text discountText) {
        }
    }
}

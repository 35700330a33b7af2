/*
 * Fills one crusade shop entry, either a mercenary or a spell, and forwards clicks to an action
 * supplied by the caller. Each Init method shows its own slot and hides the other, then picks one
 * of three states. An entry that is already bought or sold out shows a status label, a diamond
 * price of zero shows the free promo block, and any other price shows the price view in diamonds.
 * Mercenary entries always hide the count badge, while spell entries show it only for stacks above
 * one. The click action is replaced on every Init, so the last call decides what OnClicked runs.
 */
namespace Sh.UnityUI
{
    using Sh.Crusade;
    using Sh.Settings;
    using Sh.Units;
    using System;
    using UnityEngine;
    using UnityEngine.UI;

    public class CrusadeShopItem : MonoBehaviour
    {
        [SerializeField]
        private Text _title;
        [SerializeField]
        private PriceView _price;
        [SerializeField]
        private Text _isBought;
        [SerializeField]
        private GameObject _mercenarySlot;
        [SerializeField]
        private RawImage _mercenaryImage;
        [SerializeField]
        private GameObject _spellSlot;
        [SerializeField]
        private Image _spellImage;
        [SerializeField]
        private GameObject _countObject;
        [SerializeField]
        private Text _countLabel;
        [SerializeField]
        private GameObject _freePromoContent;

        /// <summary>
        /// Set by the last InitMercenary or InitSpell call; it stays null until one of them runs,
        /// and until then OnClicked does nothing.
        /// </summary>
        private Action _onClicked;


        public void InitMercenary(CrusadeEntityManager crusade
            , CrusadeMercenaryShopItem mercShopItem, Action onClicked)
        {
            _onClicked = onClicked;
            _mercenarySlot.SetActive(true);
            _spellSlot.SetActive(false);
            _title.text = Localization.Get(mercShopItem.MercenaryEntry.Unit.Name);
            // Every branch leaves exactly one of the status label, free promo block and price view
            // active, so reusing the item for another entry leaves no stale state.
            if (mercShopItem.IsBought)
            {
                _freePromoContent.gameObject.SetActive(false);
                _price.gameObject.SetActive(false);
                _isBought.gameObject.SetActive(true);
                _isBought.text = Localization.Get("LID.Crusade.Shop.IsHired");
            }
            else
            {
                int priceInDiamonds = mercShopItem.GetPriceInDiamonds();
                if (priceInDiamonds == 0)
                {
                    _freePromoContent.gameObject.SetActive(true);
                    _isBought.gameObject.SetActive(false);
                    _price.gameObject.SetActive(false);
                }
                else
                {
                    _freePromoContent.gameObject.SetActive(false);
                    _isBought.gameObject.SetActive(false);
                    _price.gameObject.SetActive(true);
                    _price.Init(crusade, ResourceType.DIAMOND,
                        priceInDiamonds, false, true, false);
                }
            }

            // Mercenary entries have no count, so the badge is hidden explicitly in case this item
            // last showed a spell stack.
            _countObject.SetActive(false);

            UnitPhotoComponent.Apply(_mercenaryImage, mercShopItem.MercenaryEntry.Unit, UnitPhotoSettings.Default);
        }

        public void InitSpell(CrusadeEntityManager crusade
            , CrusadeSpellShopItem spellShopItem, Action onClicked)
        {
            _onClicked = onClicked;
            _mercenarySlot.SetActive(false);
            _spellSlot.SetActive(true);
            CrusadeSpell spellInfo = DataHelper.Crusade.GetSpell(spellShopItem.SpellId);
            _title.text = Localization.Get(spellInfo.Name);
            if (spellShopItem.IsSoldOut())
            {
                _freePromoContent.gameObject.SetActive(false);
                _price.gameObject.SetActive(false);
                _isBought.gameObject.SetActive(true);
                _isBought.text = Localization.Get("LID.Crusade.Shop.IsBought");
            }
            else
            {
                int priceInDiamonds = spellShopItem.GetPriceInDiamonds();
                if (priceInDiamonds == 0)
                {
                    _freePromoContent.gameObject.SetActive(true);
                    _isBought.gameObject.SetActive(false);
                    _price.gameObject.SetActive(false);
                }
                else
                {
                    _freePromoContent.gameObject.SetActive(false);
                    _isBought.gameObject.SetActive(false);
                    _price.gameObject.SetActive(true);
                    _price.Init(crusade, ResourceType.DIAMOND,
                        priceInDiamonds, false, true, false);
                }
            }

            // The badge appears only for more than one spell: a count of 3 gives the label x3,
            // while 1 or 0 hides it and leaves the label text untouched.
            int count = spellShopItem.GetSpellCount();
            _countObject.SetActive(count > 1);
            if (count > 1)
                _countLabel.text = "x" + count;

            _spellImage.sprite = Main.Instance.ResourcesManager.Icons.Get(spellInfo.Icon);
        }

        public void OnClicked()
        {
            if (_onClicked != null)
                _onClicked();
        }
    }
}

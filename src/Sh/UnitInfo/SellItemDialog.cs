/*
 * Shows a confirmation dialog for selling a stored item. Init reads the item's first sell price,
 * fills the question text and price icon, and hides the count widget when only one unit is
 * offered. MoreClick and LessClick step a shared current count, and SetCountPrice redraws the
 * total price and the button states after each change. OnSellClick works out the whole payout; if
 * the location's resources cannot hold it, it asks for confirmation in a yes/no dialog before
 * selling, and otherwise it sells at once. Init must run before the click handlers, because they
 * read the item and price it sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Audio;
using Sh.UnityUI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnitInfo
{
    public class SellItemDialog : BaseDialog
    {
        [SerializeField]
        private Text descriptionLabel;
        [SerializeField]
        private Image priceIcon;
        [SerializeField]
        private Text priceLabel;
        [SerializeField]
        private Button lessButton;
        [SerializeField]
        private Button moreButton;
        [SerializeField]
        private Text countLabel;
        [SerializeField]
        private RectTransform countWidget;
        [SerializeField]
        private RectTransform priceContainer;

        /// <summary>
        /// Set by Init. If it is null or has no sell price, Init returns early and the remaining
        /// fields keep their defaults.
        /// </summary>
        private Storage.StoredItem _storedItem;
        private int _initialCount;
        private int _currentCount;
        /// <summary>
        /// The first entry of the sell price gives the icon and the unit value behind the price
        /// label.
        /// </summary>
        private KeyValuePair<Settings.ResourceType, int> _price;

        public void Init(InventoryItem inventoryItem, int count)
        {
            _storedItem = inventoryItem.StoredItem;
            if (_storedItem == null || !_storedItem.HasSellPrice())
            {
                Utils.Log.Logger.Error("stored item has not sell price!");
                return;
            }

            // Only the first resource of the price is shown, even if the item sells for several.
            _price = _storedItem.GetSellPrice().First();
            _initialCount = count;
            _currentCount = count;

            priceIcon.sprite = Main.Instance.SpriteStorages.ResourceIcons.GetQuantityResourceSprite(_price.Key);

            InitQuestion();
            InitializePriceCount(count);

            SetCountPrice();
        }

        private void InitializePriceCount(int count)
        {
            // With one unit there is nothing to choose, so the count widget is hidden and the
            // price container is re-anchored at zero.
            if (_currentCount > 1)
            {
                countLabel.text = StringUtils.FormatInt(count);
            }
            else
            {
                priceContainer.anchoredPosition = Vector2.zero;
                countWidget.gameObject.SetActive(false);
            }
        }

        private void InitQuestion()
        { 
            descriptionLabel.supportRichText = true;
            descriptionLabel.text = Localization.Get("LID.SellItem.Question", string.Format("<color=#FE6517>{0}</color>", _storedItem.GetName()));
        }

        public void MoreClick()
        {
            _currentCount++;
            SetCountPrice();
        }

        public void LessClick()
        {
            _currentCount--;
            SetCountPrice();
        }

        private void SetCountPrice()
        {
            // The total is the unit value times the count: a unit price of 25 with 3 selected
            // shows 75.
            priceLabel.text = StringUtils.FormatInt(_price.Value*_currentCount);
            countLabel.text = StringUtils.FormatInt(_currentCount);

            // The less button is disabled at 1 and the more button at the count passed to Init.
            lessButton.enabled = _currentCount > 1;
            moreButton.enabled = _currentCount < _initialCount;
        }

        public void OnSellClick()
        {
            // Both paths share this callback. It hides this dialog whatever the answer, and a
            // false result leaves the item unsold.
            Action<bool> action = result =>
            {
                Hide(false);

                if (!result)
                {
                    return;
                }

                Sh.Storage.SellItemFromStorageOperator.Perform(_storedItem, _currentCount);
                Main.Instance.Audio.PlaySound(SoundIds.UI_SellItem, 1f);
            };

            // The check uses the full sell price collection, not just the first entry shown in the
            // label.
            ResourcesCollection resourcesCollection = _storedItem.GetSellPrice().Multiply(_currentCount);
            if (!Game.Instance.Location.OurResources.HasEnoughPlaceForAllResources(resourcesCollection))
            {
                SimpleDialog dialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
                dialog.InitYesNoDialog(Localization.Get("LID.Warning"),
                    Localization.Get("LID.Window.SellItem.Warning"),
                    Localization.Get("LID.Window.Button.Ok"),
                    Localization.Get("LID.Window.Button.Cancel"));
                dialog.OnYesNo += action;
            }
            else
            {
                action(true);
            }
        }

        public void OnCancel()
        {
            Hide(false);
        }
    }
}

/*
 * Dialog that shows one collection card: its name, a not-available note when the player owns none,
 * a read-only card view, one row for each way to get the card in the given set, and a button
 * leading to that set's shop. Init fills every part and keeps the set id for the shop button. The
 * shop handler reuses an active collections dialog if there is one, or else opens and initializes
 * a new one. It then closes this dialog.
 */
using Sh.Collections;
using Sh.Collections.Data;
using Sh.UI;
using Sh.Utils;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Log = Sh.Utils.Log;

namespace Sh.UnityUI.Dialogs.Collections
{
    internal class CollectionCardInfoDialog : BaseDialog
    {
        [SerializeField]
        private Text _titleLabel;

        [SerializeField]
        private Text _notAvailableLabel;

        [SerializeField]
        private RectTransform _cardViewHolder;

        [SerializeField]
        private CollectionCardSlot _cardPrefab;

        [SerializeField]
        private Text _shortDescriptionLabel;

        [SerializeField]
        private Text _howToGetDescriptionLabel;

        [SerializeField]
        private RectTransform _howToGetViewsHolder;

        [SerializeField]
        private CollectionCardHowToGetBlock _howToGetPrefab;

        [SerializeField]
        private Button _openShopButton;

        [SerializeField]
        private Text _openShopLabel;

        [SerializeField]
        private Text _openShopDescriptionLabel;

        /// <summary>
        /// Set id from Init; zero makes the shop button log an error and do nothing.
        /// </summary>
        private int _collectionSetId;

        public void Init(
            CollectionCardWithCount cardInfo,
            int collectionSetId
        )
        {
            _collectionSetId = collectionSetId;

            var card = cardInfo.Card;
            var count = cardInfo.Count;
            SetTitle(card.GetLocalizedName());
            // A count of zero shows the not-available label.
            SetNotAvailableLabelVisible(count == 0);
            SetNotAvailableText(Localization.Get("LID.Collection.Card.NotAvailable"));
            SetCard(card, count);
            SetShortDescription(Localization.Get("LID.Collection.Card.ShortDescription"));
            SetHowToGetDescription(Localization.Get("LID.Collection.Card.HowToGetDescription"));
            // Sources are looked up per set, so the same card can list different rows in different
            // sets.
            foreach (var source in card.GetSources(collectionSetId))
            {
                AddHowToGetView(source.Icon, Localization.Get(source.Caption));
            }

            SetOpenShopDescription(Localization.Get("LID.Collection.Card.Source.Shop"));
            SetOpenShopHandler(Localization.Get("LID.Collection.Card.OpenShop"), OpenShopHandler);
        }

        private void OpenShopHandler()
        {
            if (_collectionSetId == 0)
            {
                Log.Logger.Error($"CollectionCardInfoDialog.OpenShopHandler: _collectionSetId == 0");
                return;
            }

            var guiManager = Main.Instance.GuiManager;
            // When a collections dialog is already active, only its shop is shown; the set id is
            // not applied to it.
            if (!guiManager.TryPerformActionOnActiveDialog<CollectionsDialog>(dialog =>
            {
                dialog.ShowShop();
            }))
            {
                // A newly opened collections dialog needs Init with the set manager before
                // ShowShop.
                var collectionDialog = guiManager.ShowDialog<CollectionsDialog>();
                var collectionSetManager = Main.Instance.Session.Collections.GetCollectionSet(_collectionSetId);
                collectionDialog.Init(collectionSetManager);
                collectionDialog.ShowShop();
            }
            // This dialog closes in both cases.
            Hide(true);
        }

        private void SetTitle(string text)
        {
            _titleLabel.text = text;
        }

        private void SetNotAvailableText(string text)
        {
            _notAvailableLabel.text = text;
        }

        private void SetNotAvailableLabelVisible(bool visible)
        {
            _notAvailableLabel.gameObject.SetActive(visible);
        }

        private void SetCard(CollectionCard card, int count)
        {
            // The previous card view is destroyed so only one card sits in the holder.
            UIUtils.DestroyChildren(_cardViewHolder);
            var cardView = Instantiate(_cardPrefab, _cardViewHolder, false);
            // InitWithCard disables the card's button, so the card inside this dialog can't open
            // another info dialog.
            cardView.InitWithCard(card, count, false);
            // Anchors are stretched so the card fills its holder.
            UIUtils.SetAnchorsToFullRect((RectTransform) cardView.transform);
        }

        private void SetShortDescription(string text)
        {
            _shortDescriptionLabel.text = text;
        }

        private void SetHowToGetDescription(string text)
        {
            _howToGetDescriptionLabel.text = text;
        }

        /// <summary>
        /// Each call adds a new row under the holder.
        /// </summary>
        private void AddHowToGetView(string icon, string text)
        {
            var newView = Instantiate(_howToGetPrefab, _howToGetViewsHolder, false);
            newView.SetIcon(icon);
            newView.SetText(text);
        }

        private void SetOpenShopDescription(string text)
        {
            _openShopDescriptionLabel.text = text;
        }

        private void SetOpenShopHandler(string openShopText, UnityAction openShopHandler)
        {
            _openShopLabel.text = openShopText;
            _openShopButton.onClick.AddListener(openShopHandler);
        }
    }
}

/*
 * Builds one card group block on the default collections page. It places a card slot in each
 * placeholder, tints the name and glow images from the group data, and shows up to two rune
 * rewards styled as received or not received. Init must run first, because it stores the group and
 * manager that the reward refresh and the info tooltip read. In the normal location, Init
 * subscribes to storage item changes so the reward block is rebuilt whenever items change, and
 * OnDestroy removes that subscription under the same check.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Sh.UnityUI.Dialogs.Chests;
using Sh.UnityUI.Dialogs.Components;
using Sh.Collections;
using Sh.Collections.Data;
using Sh.ResourceLoading.Icons;
using Sh.Settings;
using Sh.Utils.Log;
using Sh.Restrictions;
using Sh.ServerInteraction;
using Sh.UI;
using Sh.Utils;
using Sh.UnityUI.GuiSystem;
using Logger = Sh.Utils.Log.Logger;
using CollectionGroup = Sh.Collections.Data.CollectionGroup;

namespace Sh.UnityUI.Dialogs.Collections.DefaultPage
{
    public class CollectionsPageDefaultCardsBlockGroup : MonoBehaviour
    {
        [Header("Top")]
        [SerializeField] private Text _name;
        [SerializeField] private RectTransform[] _placeHoldersForCards;
        [SerializeField] private CollectionCardSlot _slotPrefab;
        [SerializeField] private Image[] _glowImagesToRecolor;
        [SerializeField] private CollectionsPageCardsBlockTooltipContent _tooltipCustomContent;
        [Header("Possible Reward")]
        [SerializeField] private GameObject _mainRewardHolder;
        [SerializeField] private CollectionsPageDefaultCardsBlockGroupReward _rewardSlotPrefab;
        [SerializeField] private RectTransform _rewardSlotParent;
        [SerializeField] private Image[] _rewardFrameImages;
        [SerializeField] private Sprite _receievedRewardFrameSprite;
        [SerializeField] private Sprite _notReceivedRewardFrameSprite;

        /// <summary>
        /// Set by Init; RefreshRewardBlock and OnCardsInfoClick both read it, so neither can be
        /// used before Init.
        /// </summary>
        private CollectionGroup _data;
        private ICollectionSetManager _manager;

        public void Init(CollectionGroup data, ICollectionSetManager manager)
        {
            if (Game.IsOurNormalLocation())
            {
                Game.Instance.Location.Storage.OnItemsChanged.Add(OnStorageItemsChanged);
            }
            
            _data = data;
            _manager = manager;

            
            _name.text = data.GetLocalizedName();
            _name.color = data.GetTextColor();
            
            // Placeholders are filled across collections in turn: the index modulo the collection
            // count picks the collection and the quotient picks the card in it. With 3
            // collections, placeholder 4 gives collection 1, card 1. Expects the group to hold at
            // least one collection.
            for (int i = 0; i < _placeHoldersForCards.Length; i++)
            {
                int cardFamilyIndex = i % data.GetCollections().Count;
                int cardIndex = i / data.GetCollections().Count;

                CardsCollection cardsCollection = data.GetCollections()[cardFamilyIndex];
                // A collection with fewer cards than its share of placeholders leaves that
                // placeholder empty and logs an error instead of indexing past its cards.
                if (cardIndex >= cardsCollection.GetCards().Count)
                {
                    Logger.Error("CollectionsPageDefaultCardsBlockGroup.Init wrond cardIndex");
                    continue;
                }

                CollectionCardSlot card = Instantiate(_slotPrefab, _placeHoldersForCards[i]);
                // Zeroing the anchored position puts the slot on its placeholder's anchor.
                card.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
                card.InitWithCard(cardsCollection.GetCards()[cardIndex], 1, false);
            }

            for (int i = 0; i < _glowImagesToRecolor.Length; i++)
            {
                _glowImagesToRecolor[i].color = data.GetBackgroundColor();
            }

            RefreshRewardBlock();
        }

        private void RefreshRewardBlock()
        {
            var runeRewards = _data.ExtractRuneRewards();
            if (runeRewards == null || runeRewards.Count == 0)
            {
                Logger.Error("CollectionsPageDefaultCardsBlockGroup.Init no extracted rewards");
                _mainRewardHolder.SetActive(false);
                return;
            }
            if (runeRewards.Count > 2)
            {
                Logger.Error("CollectionsPageDefaultCardsBlockGroup.RefreshRewardBlock more than 2 rewards");
            }
                
            // Old reward slots are removed first, because this method runs again on every storage
            // change.
            Sh.UI.UIUtils.DestroyChildren(_rewardSlotParent);
                
            // Stays true only if every shown reward is received. A reward skipped for having no
            // builder leaves it unchanged, so when no reward is shown the frames use the received
            // style.
            var allUnlocked = true;
            // Only the first two rewards are shown; any beyond that are logged above and ignored.
            for (int i = 0; i < Mathf.Min(2, runeRewards.Count); i++)
            {
                var runeReward = runeRewards[i];
                var builders = RewardSlotGenerator.CreateBuilders(runeReward);
                if (builders.Count == 0)
                {
                    Logger.Error("CollectionsPageDefaultCardsBlockGroup.Init no extracted reward builder");
                    continue;
                }

                var runeRewardExtension = runeReward.GetExtension<RuneReward>(RuneReward.Ext);
                bool receivedReward = false;
                if (runeRewardExtension != null)
                {
                    // A reward counts as received when CheckIfHasRune reports its rune as held.
                    // Without a rune extension the reward stays not received.
                    receivedReward = RestrictionHasRune.CheckIfHasRune(runeRewardExtension.RuneId);
                }
                else
                {
                    Logger.Error("CollectionsPageDefaultCardsBlockGroup.Init no rune in extracted reward");
                }

                allUnlocked &= receivedReward;

                var rewardSlot = Instantiate(_rewardSlotPrefab, _rewardSlotParent);
                // Only the first builder is used. The glow color is the group background color at
                // index 0 for a received reward and at index 1 otherwise.
                rewardSlot.Init(builders.FirstOrDefault(), receivedReward, _data.GetBackgroundColor(receivedReward ? 0 : 1));
                rewardSlot.gameObject.SetActive(true);
            }

            for (int i = 0; i < _rewardFrameImages.Length; i++)
            {
                // When all shown rewards are received, the frames use the received sprite at full
                // opacity; otherwise they use the other sprite at half alpha.
                _rewardFrameImages[i].sprite = allUnlocked ? _receievedRewardFrameSprite : _notReceivedRewardFrameSprite;
                _rewardFrameImages[i].color = allUnlocked ? Color.white : new Color(1, 1, 1, 0.5f);
            }

            _mainRewardHolder.SetActive(true);
        }

        public void OnCardsInfoClick(GameObject tooltipCoordinatesTarget)
        {
            // The tooltip is shown at the clicked target's position for the enclosing GuiBase, and
            // its custom content is given the same group and manager.
            var tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(GetComponentInParent<GuiBase>(), tooltipCoordinatesTarget.transform.position);
            var content = tooltip.Init(SimpleTooltip.ArrowPointing.Up, SimpleTooltip.Background.Gray);
            content.SetCustomContent(_tooltipCustomContent)
                .Init(_data, _manager);
        }
        protected void OnDestroy()
        {
            if (Game.IsOurNormalLocation())
            {
                Game.Instance.Location.Storage.OnItemsChanged.Remove(OnStorageItemsChanged);
            }
        }


        private void OnStorageItemsChanged()
        {
            RefreshRewardBlock();
        }
    }
}

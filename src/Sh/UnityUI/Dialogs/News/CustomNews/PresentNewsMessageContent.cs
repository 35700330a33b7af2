/*
 * Fills a present news view with the header, an optional description, reward slots, a sender panel
 * with an optional clan emblem, and the claim state. RefreshContent rebuilds every part.
 * OnClaimReward runs the shared ClaimRewardAction, then redraws the claim panel and the slots so
 * claimed rewards show as semi-transparent. The sender info button opens a character tooltip only
 * for senders whose character id is positive.
 */
using System;
using System.Linq;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.News.CustomNews {
    public class PresentNewsMessageContent : CustomNewsMessageContent<PresentNewsMessage> {
        [SerializeField]
        private Text _headerText;

        [SerializeField]
        private Text _description;

        [SerializeField]
        private Text _senderName;

        [SerializeField]
        private Text _senderLevel;

        [SerializeField]
        private Text _senderSquadName;

        [SerializeField]
        private GameObject _clanEmblemContainer;

        [SerializeField]
        private GameObject _senderInfoButton;

        [SerializeField]
        private Scripts.UnityUI.Dialogs.Clans.ClanEmblemView _clanEmblemPrefab;

        [SerializeField]
        private RectTransform _rewardsContainer;

        [SerializeField]
        private GameObject _claimRewardButton;

        [SerializeField]
        private GameObject _rewardIsClaimedLabel;

        /// <summary>
        /// Both option sets use convex slot backs; the animal set also hides slot names.
        /// </summary>
        private readonly Components.SlotVisualOptions _defaultSlotOptions = Components.SlotVisualOptions.Default.SetBackResource(Components.SlotBackResource.Convex);

        private readonly Components.SlotVisualOptions _slotAnimalOptions = Components.SlotVisualOptions.Default.SetBackResource(Components.SlotBackResource.Convex).SetShowNameNeeded(false);

        protected override void RefreshContent() {
            gameObject.SetActive(true);
            _headerText.text = Message.LocalizedHeader;
            _description.text = Message.LocalizedText;
            // The description object is hidden when the localized text is null or empty.
            _description.gameObject.SetActive(!string.IsNullOrEmpty(_description.text));
            RefreshRewards();
            CreateSenderPanel();
            RefreshClaimRewardPanel();
        }

        private void RefreshRewards() {
            UIUtils.DestroyChildren(_rewardsContainer);
            // If any reward is an animal, every slot uses the no-name options, not only the animal
            // slot.
            var hasAnimalReward = Message.Rewards.Any(r => r.Type == Settings.Reward.Types.Type.ANIMAL_REWARD);
            var rewards = RewardSlotGenerator.CreateRewards(Message.Rewards, hasAnimalReward ? _slotAnimalOptions : _defaultSlotOptions);
            foreach (var widget in rewards) {
                // Claimed rewards stay visible but drawn semi-transparent.
                if (Message.RewardWasClaimed) {
                    widget.SetSemiTransparent();
                }
                // Passing false keeps the widget's local layout values instead of its world
                // position.
                widget.transform.SetParent(_rewardsContainer, false);
            }
        }

        private void RefreshClaimRewardPanel() {
            _rewardIsClaimedLabel.SetActive(Message.RewardWasClaimed);
            _claimRewardButton.SetActive(!Message.RewardWasClaimed);
        }

        private void CreateSenderPanel() {
            var sender = Message.GetSender();
            // A positive character id shows the name as-is and enables the info button; otherwise
            // the name is passed to Localization.Get as a key.
            _senderName.text = sender.Character.Id > 0 ? sender.Character.Name : Localization.Get(sender.Character.Name);
            _senderInfoButton.SetActive(sender.Character.Id > 0);
            _senderLevel.text = sender.Character.Level.ToString();

            var hasClan = sender.HasClanInfo;
            _clanEmblemContainer.SetActive(hasClan);
            // The squad label shows the clan name, or the localized empty-clan text when there is
            // no clan info.
            _senderSquadName.text = hasClan ? 
                _senderSquadName.text = sender.ClanInfo.Name : 
                Localization.Get("LID.Clans.EmptyClan");

            if (!hasClan) {
                return;
            }
            // Reached only with clan info: the emblem is built from the clan's standard and
            // parented under the container with its local layout kept.
            var clanEmblem = Instantiate(_clanEmblemPrefab);
            clanEmblem.Init(sender.ClanInfo.Standard, "#FFFFFF");
            clanEmblem.transform.SetParent(_clanEmblemContainer.transform, false);
        }

        public void OnClaimReward() {
            // The action runs first so that Message.RewardWasClaimed already reflects the claim
            // when the label, button and slots are redrawn.
            ClaimRewardAction?.Invoke(Message);
            RefreshClaimRewardPanel();
            RefreshRewards();
        }

        public void OnSenderInfo() {
            // Does nothing for a null sender or a non-positive character id, and further down
            // nothing when the tooltip context has no buttons.
            if (Message.GetSender() == null || Message.GetSender().Character.Id <= 0) {
                return;
            }
            var tooltipContext = CreateTooltipContext(Message.GetSender().Character);
            if (tooltipContext == null || !tooltipContext.HasButtons()) {
                return;
            }
            // The tooltip is anchored at the info button's position and attached to the nearest
            // GuiBase above this view.
            var tooltip = Main.Instance.GuiManager.ShowTooltip<CharacterTooltip>(GetComponentInParent<GuiBase>(),
                _senderInfoButton.transform.position);
            tooltip.Init(tooltipContext);
        }

        private static CharacterTooltipContext CreateTooltipContext(ServerInteraction.Character character) {
            return new CharacterTooltipContext(CharacterTooltipContext.Type.Default, new TooltipCharacterInfo(character));
        }
    }
}

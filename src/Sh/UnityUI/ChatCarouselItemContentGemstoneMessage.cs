/*
 * Shows a gemstone shared in chat. The simple message component draws the text, and this one tints
 * the icon and colors the name by the gemstone's rarity. The info button opens a centered gem
 * dialog for a fresh one-item candidate, with sharing turned off.
 */
using Sh.Chat;
using Sh.Settings;
using Sh.Storage;
using Sh.UnityUI.Dialogs.Gemstones.ItemInfo;
using Sh.UnityUI.Dialogs.Gemstones;
using Sh.UnityUI.Dialogs.ShareToChat;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    [RequireComponent(typeof(ChatCarouselItemContentSimpleMessage))]
    public class ChatCarouselItemContentGemstoneMessage : ChatCarouselItemContent<IGemstoneChatMessage>
    {
        [SerializeField]
        private ChatCarouselItemContentSimpleMessage _simpleChatComponent;
        [Header("Gemstone params")]
        [SerializeField]
        private Image   _gemstoneIcon;
        [SerializeField]
        private Text    _gemstoneNameLabel;
        
        public override void Refresh(IChatMessage message)
        {
            _simpleChatComponent.Refresh(message);
            base.Refresh(message);
        }

        protected override void RefreshContent()
        {
            GemstoneEntry sharedGemstone    = ChatMessage.GetGemstone();
            Gemstone gemstone               = DataHelper.Gemstones.GetGemstone(sharedGemstone.GemstoneId);
            // The icon and the name use different rarity color tables: RewardSlot for the icon,
            // TextOnDarkBg for the name.
            _gemstoneIcon.color             = RarityColors.RewardSlot[gemstone.Rarity];
            // The gemstone name is localized first and then placed into the header template.
            _gemstoneNameLabel.text         = Localization.Get("LID.GemStoneInfoDialog.Header", Localization.Get(gemstone.Name));
            _gemstoneNameLabel.color        = RarityColors.TextOnDarkBg[gemstone.Rarity];
        }

        public void OnInfoClicked()
        {
            GemItemInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<GemItemInfoDialog>();
            // A new candidate is built on every click from the message's gemstone, not cached.
            dialog.Init(new GemstoneData(StoredItemFactory.CreateGemstoneCandidate(ChatMessage.GetGemstone(), 1)), ShareToChatDialogButtons.All);
            dialog.ShowOnCenter();
            // All share buttons are passed in, then the share button is disabled after init.
            dialog.DisableShareButton();
        }
    }
}

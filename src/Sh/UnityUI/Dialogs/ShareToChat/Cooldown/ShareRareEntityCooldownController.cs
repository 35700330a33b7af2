/*
 * Rarity-based sharing cooldown, with one timestamp per chat type stored in account-dependent
 * shared data. The per-chat rules come from global settings and are copied when the controller is
 * made. A chat with no rule, or with a rule whose rarity list lacks this item's rarity, is never
 * under cooldown. SaveCooldownTime records the server time of a share, and UnderCooldown and
 * OnShareNotAvailable read it back.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;

namespace Sh.UnityUI.Dialogs.ShareToChat.Cooldown
{
    public class ShareRareEntityCooldownController : IShareToChatCooldownController
    {
        private Rarity _rarity;
        private List<SharingItemsInfoToChat> _settigns;

        private static string ShareToChatCooldownPrefix = "ShareItemToChatTimestamp_";

        public ShareRareEntityCooldownController(Rarity rarity)
        {
            _rarity = rarity;
            _settigns = DataHelper.GlobalSettings.SharingRestrictionsList.ToList();
        }

        public bool UnderCooldown(ChatType chatType)
        {
            var settings = GetSettingsForChat(chatType);

            if (settings == null)
            {
                return false;
            }

            var rarities = settings.RaritiesList;

            if (rarities.IndexOf(_rarity) < 0)
            {
                return false;
            }

            // The key is the prefix plus the chat type name; a missing value reads as 0.
            var lastSendTime = SharedData.AccountDependent.LoadInt(ShareToChatCooldownPrefix + chatType, 0);

            // Example: a last share at 1000 with a Cooldown of 300 blocks sharing until 1300, so
            // at 1200 this returns true and at 1300 false.
            return lastSendTime + settings.Cooldown > GameTime.ServerTime;
        }

        public void OnShareNotAvailable(ChatType chatType)
        {
            var settings = GetSettingsForChat(chatType);

            if (settings == null)
            {
                return;
            }

            var lastSendTime = SharedData.AccountDependent.LoadInt(ShareToChatCooldownPrefix + chatType, 0);

            var cooldownTime = lastSendTime + settings.Cooldown;
            var currentTime = GameTime.ServerTime;
            // Seconds left, clamped to 0 below if the cooldown has already ended.
            var diff = cooldownTime - currentTime;

            if (diff < 0)
            {
                diff = 0;
            }

            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Message.DoThisSoon", DateUtils.FormatSeconds(diff, 2)));
        }

        public void SaveCooldownTime(ChatType chatType)
        {
            // Saved whatever the rarity or chat rule; UnderCooldown applies those checks when
            // reading.
            SharedData.AccountDependent.SaveInt(ShareToChatCooldownPrefix + chatType, GameTime.ServerTime);
        }

        private SharingItemsInfoToChat GetSettingsForChat(ChatType chatType)
        {
            return _settigns.FirstOrDefault(item => item.ChatType == chatType);
        }
    }
}

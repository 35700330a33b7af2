/*
 * Replay sharing cooldown, read from the replay cooldown of the chat controller for the given chat
 * type. OnShareNotAvailable shows the seconds until that cooldown ends, and SaveCooldownTime
 * records nothing.
 */
using Sh.ServerInteraction;

namespace Sh.UnityUI.Dialogs.ShareToChat.Cooldown
{
    public class ShareReplayCooldownController : IShareToChatCooldownController
    {
        public bool UnderCooldown(ChatType chatType)
        {
            return Main.Instance.Session.Chat[chatType].GetReplayCooldown().IsUnderCooldown();
        }

        public void OnShareNotAvailable(ChatType chatType)
        {
            var chatController = Main.Instance.Session.Chat[chatType];
            var cooldownTime = chatController.GetReplayCooldown().GetEndTime();
            var currentTime = GameTime.ServerTime;
            var diff = cooldownTime - currentTime;

            // Clamps so a cooldown that has already ended shows 0.
            if (diff < 0)
            {
                diff = 0;
            }

            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.AttackLog.Replay.SharingNotAvailable", DateUtils.FormatSeconds(diff, 2)));
        }

        public void SaveCooldownTime(ChatType chatType)
        {
        }
    }
}

/*
 * Cooldown controller that never blocks sharing: UnderCooldown always returns false, and the
 * message and save hooks do nothing.
 */
using Sh.ServerInteraction;

namespace Sh.UnityUI.Dialogs.ShareToChat.Cooldown
{
    public class ShareWithoutCooldownController : IShareToChatCooldownController
    {
        public ShareWithoutCooldownController()
        {
        }

        public bool UnderCooldown(ChatType chatType)
        {
            return false;
        }

        public void OnShareNotAvailable(ChatType chatType)
        {
        }

        public void SaveCooldownTime(ChatType chatType)
        {
        }
    }
}
